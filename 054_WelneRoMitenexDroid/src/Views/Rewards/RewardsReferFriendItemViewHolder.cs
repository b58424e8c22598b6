/*
 * Binds the refer-a-friend row of the rewards list against two view models. The overload taking
 * the parent RewardsViewModel wires the button's click to ReferFriendCommand. The overload taking
 * the row's own RewardsReferFriendItemViewModel sets the button's label.
 */
using System.Linq.Expressions;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    public class RewardsReferFriendItemViewHolder : RecyclerViewBindableItemViewHolder<RewardsViewModel, RewardsReferFriendItemViewModel>
    {
        public RewardsReferFriendItemViewHolder(View itemView) : base(itemView)
        {
            ReferFriendButton = itemView.FindViewById<Button>(2131297373);
        }

        private Button ReferFriendButton { get; }

        /// <summary>
        /// The click binds to the parent screen's view model, so the row's item view model needs no
        /// command of its own.
        /// </summary>
        public override void Bind(BindingSet<RewardsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(ReferFriendButton).For(v => v.ClickBinding()).To(vm => vm.ReferFriendCommand);
        }
        
        public override void Bind(BindingSet<RewardsReferFriendItemViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            bindingSet.Bind(ReferFriendButton).For(v => v.TextBinding()).To(vm => vm.ReferFriendText);
        }
    }
}
