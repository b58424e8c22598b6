/*
 * Shows the empty state row when the rewards list has no offers. The constructor wraps the
 * layout's EmptyStateView in an EmptyStateViewHolder. Bind then hands that holder the item's whole
 * EmptyStateViewModel, so all content of the empty state comes from that view model.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Views;
using EmptyStateView = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateView;
using EmptyStateViewHolder = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateViewHolder;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    public class RewardsOffersEmptyViewHolder : RecyclerViewBindableItemViewHolder<RewardsViewModel, RewardsOffersEmptyViewModel>
    {
        private EmptyStateViewHolder EmptyStateViewHolder { get; }

        public RewardsOffersEmptyViewHolder(View itemView)
            : base(itemView)
        {
            // The item layout must contain a view with the emptyStateView id for this lookup.
            EmptyStateViewHolder = new EmptyStateViewHolder(itemView.FindViewById<EmptyStateView>(Resource.Id.emptyStateView));
        }

        public override void Bind(BindingSet<RewardsOffersEmptyViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            bindingSet.Bind(EmptyStateViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.EmptyStateViewModel);
        }
    }
}
