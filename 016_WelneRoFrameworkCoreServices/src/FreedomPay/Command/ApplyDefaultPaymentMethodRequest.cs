/*
 * Carries the id of the billing account to make default; it is set only in the constructor.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.Command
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
