/*
 * Immutable pair of a billing account id and a display name; only the id is sent in the request,
 * and the name fills the success notice.
 */
namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public class ApplyDefaultPaymentMethodParameters
    {
        public ApplyDefaultPaymentMethodParameters(long billingAccountId, string paymentMethodName)
        {
            BillingAccountId = billingAccountId;
            PaymentMethodName = paymentMethodName;
        }

        public long BillingAccountId { get; }

        public string PaymentMethodName { get; }

    }
}
