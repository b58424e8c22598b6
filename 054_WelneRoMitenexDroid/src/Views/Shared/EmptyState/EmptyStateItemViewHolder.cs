/*
 * Shows an empty-state placeholder as a list item by wrapping the row's empty_state_view in an
 * EmptyStateViewHolder and binding it to the item view model's EmptyState.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState;
using EmptyStateItemViewModel = WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState.EmptyStateItemViewModel;


namespace WelneRo.Mitenex.Droid.Views.Shared.EmptyState
{
    public class EmptyStateItemViewHolder : RecyclerViewBindableItemViewHolder<IViewModel, EmptyStateItemViewModel>
    {
        public EmptyStateItemViewHolder(View itemView) : base(itemView)
        {
            var emptyStateView = itemView.FindViewById<View>(Resource.Id.empty_state_view);

            EmptyStateViewHolder = new EmptyStateViewHolder(emptyStateView);
        }
        private EmptyStateViewHolder EmptyStateViewHolder { get; set; }

        public override void Bind(BindingSet<EmptyStateItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Runs after the base bindings and hands the item's EmptyState value to the nested
            // holder through its view-model binding, so the placeholder follows that view model.
            bindingSet.Bind(EmptyStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.EmptyState);
        }
    }
}
