/*
 * Binds a view model instance onto any view implementing ISupportViewModelBinding by assigning its
 * ViewModel property each time a value is pushed. The constraint requires a class implementing
 * IViewModel, so the view and the bound value share one view model type.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Droid.Views.Base;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ViewModelBindingExtensions
    {
        public static TargetItemBinding<ISupportViewModelBinding<TViewModel>, TViewModel> ViewModelBinding<TViewModel>(
            this IItemReference<ISupportViewModelBinding<TViewModel>> targetReference) where TViewModel : class, IViewModel
        {
            return new TargetItemOneWayCustomBinding<ISupportViewModelBinding<TViewModel>, TViewModel>(
                targetReference,
                (view, viewModel) => view.ViewModel = viewModel,
                () => nameof(ISupportViewModelBinding<TViewModel>.ViewModel));
        }
    }
}
