/*
 * Carries the id of the billing account to make the default; the id is fixed at construction.
 */
namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    public class ApplyDefaultPaymentMethodRequest
    {
        public ApplyDefaultPaymentMethodRequest(long billingAccountId)
        {
            BillingAccountId = billingAccountId;
        }

        public long BillingAccountId { get; }
    }
}
