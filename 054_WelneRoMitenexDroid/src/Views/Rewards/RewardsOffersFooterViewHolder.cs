/*
 * Binds a footer row of the rewards list to its view model. The constructor looks up two buttons
 * once from the item view. Bind then wires each button's label and click to text properties and
 * commands on RewardsOffersFooterViewModel.
 */
using System.Linq.Expressions;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Collections;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    public class RewardsOffersFooterViewHolder : RecyclerViewBindableItemViewHolder<RewardsViewModel, RewardsOffersFooterViewModel>
    {
        public RewardsOffersFooterViewHolder(View itemView) : base(itemView)
        {
            // The buttons are found once here and kept in get-only properties that Bind reuses;
            // FindViewById returns null if the layout lacks the id.
            AddRewardButton = itemView.FindViewById<Button>(2131297368);
            HistoryButton = itemView.FindViewById<Button>(2131297369);
        }

        private Button AddRewardButton { get; }
        private Button HistoryButton { get; }

        public override void Bind(BindingSet<RewardsOffersFooterViewModel> bindingSet)
        {
            base.Bind(bindingSet);
            
            // Text and click are bound separately, so the same button's label and command come
            // from different view-model members.
            bindingSet.Bind(AddRewardButton).For(v => v.TextBinding()).To(vm => vm.AddRewardText);
            bindingSet.Bind(AddRewardButton).For(v => v.ClickBinding()).To(vm => vm.AddRewardCommand);
            
            bindingSet.Bind(HistoryButton).For(v => v.TextBinding()).To(vm => vm.ViewHistoryText);
            bindingSet.Bind(HistoryButton).For(v => v.ClickBinding()).To(vm => vm.ViewHistoryCommand);
        }
    }
}
