/*
 * Shows a loyalty-program action row in the reward points list. The constructor finds the row's
 * button once, and Bind wires that button's click to the item view model's command that opens the
 * loyalty program.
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
    public class LoyaltyProgramActionsViewHolder : RecyclerViewBindableItemViewHolder<RewardPointsViewModel, LoyaltyProgramActionsItemViewModel>
    {
        public LoyaltyProgramActionsViewHolder(View itemView) : base(itemView)
        {
            AboutLoyaltyProgramButton = itemView.FindViewById<Button>(Resource.Id.view_action_button);
        }

        Button AboutLoyaltyProgramButton { get; }

        /// <summary>
        /// Runs the base class's binding step first, then adds this row's click binding.
        /// </summary>
        public override void Bind(BindingSet<LoyaltyProgramActionsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet
                .Bind(AboutLoyaltyProgramButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.OpenLoyaltyProgramCommand);
        }
    }
}
