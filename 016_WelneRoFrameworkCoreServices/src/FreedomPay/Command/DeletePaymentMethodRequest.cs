/*
 * Carries the id of the billing account to delete; it is set only in the constructor.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.Command
{
    public class DeletePaymentMethodRequest
    {
        public DeletePaymentMethodRequest(long billingAccountId)
        {
            BillingAccountId = billingAccountId;
        }

        public long BillingAccountId { get; }
    }
}
