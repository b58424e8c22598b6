/*
 * Binds a boolean to the delete state of a payment option list item by calling SetDeleteState on
 * the view holder interface, so any implementing holder can be the target; the binding reports
 * that method's name.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Account.PaymentOptions;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class PaymentOptionItemViewHolderBindingExtensions
    {
        public static TargetItemBinding<IPaymentOptionItemViewHolder, bool> SetDeleteStateBinding(this IItemReference<IPaymentOptionItemViewHolder> viewReference)
        {
            return new TargetItemOneWayCustomBinding<IPaymentOptionItemViewHolder, bool>(
                viewReference,
                (view, value) => view.SetDeleteState(value),
                () => nameof(IPaymentOptionItemViewHolder.SetDeleteState));
        }
    }
}
