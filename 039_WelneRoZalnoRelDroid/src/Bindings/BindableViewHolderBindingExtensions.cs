/*
 * Provides a one-way binding that assigns a view model to a BindableViewHolder's ViewModel
 * property. This lets a bound list item hand its own view model to the holder.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Droid.Views.Base;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class BindableViewHolderBindingExtensions
    {
        /// <summary>
        /// The constraint matches BindableViewHolder's requirement that TViewModel be a reference
        /// type implementing IViewModel.
        /// </summary>
        public static TargetItemBinding<BindableViewHolder<TViewModel>, TViewModel> ViewModelBinding<TViewModel>(this IItemReference<BindableViewHolder<TViewModel>> viewHolderReference)
            where TViewModel : class, IViewModel
        {
            return new TargetItemOneWayCustomBinding<BindableViewHolder<TViewModel>, TViewModel>(viewHolderReference,
                (viewHolder, viewModel) => viewHolder.ViewModel = viewModel, () => nameof(BindableViewHolder<TViewModel>.ViewModel));
        }
    }
}
