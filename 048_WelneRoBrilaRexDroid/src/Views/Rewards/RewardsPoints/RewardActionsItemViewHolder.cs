/*
 * Shows the reward-actions row, which has one button to earn points and one to add a promo code.
 * Both buttons are found once in the constructor, and Bind wires each to its own command on the
 * item view model.
 */
using System.Linq.Expressions;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints;

namespace WelneRo.BrilaRex.Droid.Views.Rewards.RewardsPoints
{
    public class RewardActionsItemViewHolder : RecyclerViewBindableItemViewHolder<RewardPointsViewModel, RewardActionsItemViewModel>
    {
        public RewardActionsItemViewHolder(View itemView) : base(itemView)
        {
            EarnPointsButton = itemView.FindViewById<Button>(Resource.Id.earn_points_action_button);
            // The promo code button is looked up by the shared view_action_button id, while the
            // earn-points button has its own id.
            AddPromoCodeButton = itemView.FindViewById<Button>(Resource.Id.view_action_button);
        }

        Button EarnPointsButton { get; }
        Button AddPromoCodeButton { get; }


        public override void Bind(BindingSet<RewardActionsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(EarnPointsButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.EarnPointsCommand);
            
            bindingSet
                .Bind(AddPromoCodeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.AddPromoCodeCommand);
        }
    }
}
