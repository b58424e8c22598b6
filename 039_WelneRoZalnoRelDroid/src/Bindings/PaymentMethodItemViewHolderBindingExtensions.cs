/*
 * Binds a boolean to the selected state of a payment method list item by calling SetSelectedState
 * on the view holder interface, so any implementing holder can be the target; the binding reports
 * that method's name.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.PaymentMethods;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class PaymentMethodItemViewHolderBindingExtensions
    {
        public static TargetItemBinding<IPaymentMethodItemViewHolder, bool> SetSelectedStateBinding(this IItemReference<IPaymentMethodItemViewHolder> viewReference)
        {
            return new TargetItemOneWayCustomBinding<IPaymentMethodItemViewHolder, bool>(
                viewReference,
                (view, value) => view.SetSelectedState(value),
                () => nameof(IPaymentMethodItemViewHolder.SetSelectedState));
        }
    }
}
