namespace WelneRo.Framework.Core.Services.OloPayment.Command
{
    /// <summary>
    /// Identifies the saved billing account to delete for the signed-in customer.
    /// </summary>
    public class DeletePaymentMethodRequest
    {
        public DeletePaymentMethodRequest(long billingAccountId)
        {
            BillingAccountId = billingAccountId;
        }

        public long BillingAccountId { get; }
    }
}
