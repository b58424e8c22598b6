/*
 * Provides a one-way FlexiMvvm binding that pushes a bound view model into a view holder through
 * its SetViewModel method.
 */
namespace WelneRo.Framework.Views
{
    using System;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Bindings.Custom;
    using FlexiMvvm.ViewModels;

    /// <summary>
    /// Provides the view holder specific bindings.
    /// </summary>
    public static class ViewHolderBindings
    {
        public static TargetItemBinding<IViewHolder<TViewModel>, TViewModel> SetViewModelBinding<TViewModel>(
            this IItemReference<IViewHolder<TViewModel>> viewHolderReference)
            where TViewModel : class, IViewModel
        {
            // A null reference fails when the binding is created, not when it is applied.
            if (viewHolderReference == null)
            {
                throw new ArgumentNullException("viewHolderReference");
            }

            return new TargetItemOneWayCustomBinding<IViewHolder<TViewModel>, TViewModel>(
                viewHolderReference,
                (viewHolder, viewModel) => viewHolder.SetViewModel(viewModel),
                () => "SetViewModel");
        }
    }
}
