/*
 * Immutable pair of a billing account id and a display name; the id goes into the delete request,
 * and the name into the confirmation and notice texts.
 */
namespace WelneRo.Framework.Presentation.Views.Payments.PaymentDetails
{
    public class DeletePaymentMethodParameters
    {
        public DeletePaymentMethodParameters(long billingAccountId, string paymentMethodName)
        {
            BillingAccountId = billingAccountId;
            PaymentMethodName = paymentMethodName;
        }

        public long BillingAccountId { get; }

        public string PaymentMethodName { get; }
    }
}
