/*
 * Lets the checkout activity receive inline-message state from its view model through one-way
 * bindings. Two bindings pass an InlineMessageViewModel to the activity's payments and
 * personal-info display methods, and a third passes a boolean to the method that shows or hides
 * the pickup-time message. Each binding reports the name of the activity method it calls.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class OrderCheckoutActivityBindingExtensions
    {
        public static TargetItemBinding<OrderCheckoutActivity, InlineMessageViewModel> ShowPaymentsInlineMessageBinding(this IItemReference<OrderCheckoutActivity> viewReference)
        {
            return new TargetItemOneWayCustomBinding<OrderCheckoutActivity, InlineMessageViewModel>(
                viewReference,
                (view, value) => view.ShowPaymentsInlineMessage(value),
                () => nameof(OrderCheckoutActivity.ShowPaymentsInlineMessage));
        }

        public static TargetItemBinding<OrderCheckoutActivity, InlineMessageViewModel> ShowPersonalInfoInlineMessageBinding(this IItemReference<OrderCheckoutActivity> viewReference)
        {
            return new TargetItemOneWayCustomBinding<OrderCheckoutActivity, InlineMessageViewModel>(
                viewReference,
                (view, value) => view.ShowPersonalInfoInlineMessage(value),
                () => nameof(OrderCheckoutActivity.ShowPersonalInfoInlineMessage));
        }

        /// <summary>
        /// Takes a bool rather than a message view model, so through this binding the pickup-time
        /// message can only be toggled, not given new content.
        /// </summary>
        public static TargetItemBinding<OrderCheckoutActivity, bool> ShowPickupTimeInlineMessageBinding(this IItemReference<OrderCheckoutActivity> viewReference)
        {
            return new TargetItemOneWayCustomBinding<OrderCheckoutActivity, bool>(
                viewReference,
                (view, value) => view.ShowHidePickupTimeInlineMessage(value),
                () => nameof(OrderCheckoutActivity.ShowHidePickupTimeInlineMessage));
        }
    }
}
