/*
 * Connects an OrderConfirmationInfoView to an OrderInfoViewModel through a FlexiMvvm binding set.
 * Each label's text follows a view-model string, and the call, navigate and notify-store buttons
 * get click commands, with their visibility driven by boolean availability flags.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationInfoViewHolder : ViewHolderBase<OrderConfirmationInfoView, OrderInfoViewModel>
    {
        public OrderConfirmationInfoViewHolder(OrderConfirmationInfoView view) : base(view)
        {
        }

        public override void Bind(BindingSet<OrderInfoViewModel> bindingSet)
        {
            // Keeps the base class's bindings in place before the view-specific ones are added.
            base.Bind(bindingSet);

            bindingSet.Bind(View.OrderNumberTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.OrderNumberText);

            bindingSet.Bind(View.OrderConfirmationTitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(View.TimeHeaderTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.PickupTimeHeader);

            bindingSet.Bind(View.TimeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.PickupTimeText);

            bindingSet.Bind(View.AddressHeaderTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AddressHeader);

            bindingSet.Bind(View.AddressTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.AddressDescription);

            // The call button takes three separate bindings on the same control: its command, its
            // label from CallToLocationHeader, and its visibility.
            bindingSet.Bind(View.CallToStoreButton)
                .For(v => v.ClickBinding(true))
                .To(vm => vm.CallToLocationCommand);

            bindingSet.Bind(View.CallToStoreButton)
                .For(v => v.TextBinding())
                .To(vm => vm.CallToLocationHeader);

            // VisibleGoneValueConverter turns the boolean into a view visibility, so whether the
            // button is shown follows IsCallToLocationAvailable.
            bindingSet.Bind(View.CallToStoreButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsCallToLocationAvailable)
                .WithConversion(new VisibleGoneValueConverter());

            // The navigate button gets only click and visibility bindings; its label is not bound
            // here, so it keeps whatever text the layout gives it.
            bindingSet.Bind(View.NavigateToStoreButton)
                .For(v => v.ClickBinding(true))
                .To(vm => vm.NavigateToLocationCommand);

            bindingSet.Bind(View.NavigateToStoreButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsNavigationToLocationAvailable)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(View.OrderModeHeaderTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.DeliveryModeHeader);

            bindingSet.Bind(View.OrderModeTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.DeliveryModeDescription);

            // The notify-store button's label is bound to a view-model property named
            // NotifyStoreButton; its click uses ClickBinding(false), while the other two buttons
            // pass true.
            bindingSet.Bind(View.NotifyStoreButton)
                .For(v => v.TextBinding())
                .To(vm => vm.NotifyStoreButton);

            bindingSet.Bind(View.NotifyStoreButton)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.IsUserArrivalNotificationAvailable)
                .WithConversion(new VisibleGoneValueConverter());

            bindingSet.Bind(View.NotifyStoreButton)
                .For(v => v.ClickBinding(false))
                .To(vm => vm.NotifyStoreCommand);
        }
    }
}
