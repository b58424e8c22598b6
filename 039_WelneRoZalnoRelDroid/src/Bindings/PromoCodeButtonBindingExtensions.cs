/*
 * Connects a PromoCodeButton through two bindings: the code string flows into the button, and the
 * button's clicks flow out to the source side.
 */
using System;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.PromoCode;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class PromoCodeButtonBindingExtensions
    {
        public static TargetItemBinding<PromoCodeButton, string> PromoCodeBinding(
            this IItemReference<PromoCodeButton> viewReference)
        {
            return new TargetItemOneWayCustomBinding<PromoCodeButton, string>(
                viewReference,
                (view, promoCode) => view.PromoCode = promoCode,
                () => "PromoCode");
        }

        /// <summary>
        /// Clicks are wired by adding and removing a handler on OnClicked. With
        /// trackCanExecuteCommandChanged false, can-execute changes leave Enabled as it is. The
        /// value supplied on a click is always null.
        /// </summary>
        public static TargetItemBinding<PromoCodeButton, object> PromoCodeClickBinding(
            this IItemReference<PromoCodeButton> viewReference, 
            bool trackCanExecuteCommandChanged = false)
        {
            if (viewReference == null)
            {
                throw new ArgumentNullException(nameof(viewReference));
            }

            return new TargetItemOneWayToSourceCustomBinding<PromoCodeButton, object>(
                viewReference,
                (view, eventHandler) => view.OnClicked += eventHandler,
                (view, eventHandler) => view.OnClicked -= eventHandler,
                (view, canExecuteCommand) => view.Enabled = trackCanExecuteCommandChanged ? canExecuteCommand : view.Enabled,
                view => null,
                () => "Click");
        }
    }
}
