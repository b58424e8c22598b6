/*
 * Provides two one-way bindings for the payment options activity, one forwarding a boolean to
 * SetEditMode and the other to SetEmptyState. Each is built from the activity reference, a lambda
 * that calls the matching method with every pushed value, and a name lambda returning that
 * method's name.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Account.PaymentOptions;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class PaymentOptionsActivityBindingExtensions
    {
        public static TargetItemBinding<PaymentOptionsActivity, bool> SetEditModeBinding(this IItemReference<PaymentOptionsActivity> viewReference)
        {
            return new TargetItemOneWayCustomBinding<PaymentOptionsActivity, bool>(
                viewReference,
                (view, value) => view.SetEditMode(value),
                () => nameof(PaymentOptionsActivity.SetEditMode));
        }

        public static TargetItemBinding<PaymentOptionsActivity, bool> SetEmptyStateBinding(this IItemReference<PaymentOptionsActivity> viewReference)
        {
            return new TargetItemOneWayCustomBinding<PaymentOptionsActivity, bool>(
                viewReference,
                (view, value) => view.SetEmptyState(value),
                () => nameof(PaymentOptionsActivity.SetEmptyState));
        }
    }
}
