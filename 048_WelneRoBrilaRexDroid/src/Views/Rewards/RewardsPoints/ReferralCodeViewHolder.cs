/*
 * Shows the referral-code row of the reward points list, where one button sends the referral code
 * through the item view model's command.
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
    public class ReferralCodeViewHolder : RecyclerViewBindableItemViewHolder<RewardPointsViewModel, ReferralCodeItemViewModel>
    {
        public ReferralCodeViewHolder(View itemView) : base(itemView)
        {
            // Uses the same view_action_button id as the other action rows, so this row's layout
            // must contain a Button with that id.
            SendReferallCodeButton = itemView.FindViewById<Button>(Resource.Id.view_action_button);
        }

        Button SendReferallCodeButton { get; }

        public override void Bind(BindingSet<ReferralCodeItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(SendReferallCodeButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SendReferralCodeCommand);
        }
    }
}
