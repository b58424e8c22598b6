/*
 * Connects the three buttons of one rewards list row to that row's item view model. The
 * constructor finds the buttons in the row view once. Bind then ties each button's label to a
 * title and its click to a command on the view model.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    public class RewardsButtonsItemViewHolder : RecyclerViewBindableItemViewHolder<RewardsViewModel, RewardsButtonsItemViewModel>
    {
        /// <summary>
        /// The row layout passed in must contain all three button ids, because the getters below
        /// keep whatever FindViewById returned.
        /// </summary>
        public RewardsButtonsItemViewHolder(View itemView) : base(itemView)
        {
            EarnPointsButton = itemView.FindViewById<Button>(Resource.Id.vw_rewards_earnpoints_button);
            RedeemRewardButton = itemView.FindViewById<Button>(Resource.Id.vw_rewards_redeemrewards_button);
            UseInCartButton = itemView.FindViewById<Button>(Resource.Id.vw_rewards_useincart_button);
        }

        private Button EarnPointsButton { get; }
        private Button RedeemRewardButton { get; }
        private Button UseInCartButton { get; }

        public override void Bind(BindingSet<RewardsButtonsItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // Each button gets two bindings, one for text and one for click, so its label and its
            // action come from the same item view model.
            bindingSet.Bind(EarnPointsButton).For(v => v.TextBinding()).To(vm => vm.EarnTitle);
            bindingSet.Bind(EarnPointsButton).For(v => v.ClickBinding()).To(vm => vm.EarnCommand);

            bindingSet.Bind(RedeemRewardButton).For(v => v.TextBinding()).To(vm => vm.RedeemRewardTitle);
            bindingSet.Bind(RedeemRewardButton).For(v => v.ClickBinding()).To(vm => vm.RedeemCommand);

            bindingSet.Bind(UseInCartButton).For(v => v.TextBinding()).To(vm => vm.UseInCartTitle);
            bindingSet.Bind(UseInCartButton).For(v => v.ClickBinding()).To(vm => vm.UseInCartCommand);
        }
    }
}
