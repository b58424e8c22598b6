/*
 * Shows one reward in the reward points list. It finds the RewardCardView in the inflated row,
 * wraps it in a RewardCardViewHolder, and binds that holder to the item's RewardCardViewModel.
 */
using Android.Views;

using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;

using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    /// <summary>
    /// Its context type is RewardPointsViewModel, which is the same type RewardPointsFragment
    /// assigns as the adapter's ItemsContext.
    /// </summary>
    public class RewardItemViewHolder : RecyclerViewBindableItemViewHolder<RewardPointsViewModel, RewardItemViewModel>
    {
        public RewardItemViewHolder(View itemView) : base(itemView)
        {
            var cardView = itemView.FindViewById<RewardCardView>(Resource.Id.layout_card_view);
            RewardCardViewHolder = new RewardCardViewHolder(cardView);
        }

        private RewardCardViewHolder RewardCardViewHolder { get; }

        public override void Bind(BindingSet<RewardItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(RewardCardViewHolder)
                .For(v => v.SetViewModelBinding())
                .To(vm => vm.RewardCardViewModel);
        }
    }
}
