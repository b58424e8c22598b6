/*
 * Binds an OrderConfirmationRewardsView to its view model: the whole card's visibility follows
 * IsAvailable through VisibleGoneValueConverter, and tapping RewardsButton runs RewardsCommand.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationRewardsViewHolder : ViewHolderBase<OrderConfirmationRewardsView, OrderConfirmationRewardsViewModel>
    {
        public OrderConfirmationRewardsViewHolder(OrderConfirmationRewardsView view) : base(view)
        {
        }

        public override void Bind(BindingSet<OrderConfirmationRewardsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            // The binding targets the card itself rather than a child, so an unavailable rewards
            // offer hides the entire block, button included.
            bindingSet.Bind(View)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsAvailable)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(View.RewardsButton)
                .For(v => v.ClickBinding(false))
                .To(vm => vm.RewardsCommand);
        }
    }
}
