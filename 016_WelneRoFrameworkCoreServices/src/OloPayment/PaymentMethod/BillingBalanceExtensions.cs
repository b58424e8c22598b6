/*
 * Copies the three balance values into BillingBalanceModel. Calling it on a null balance throws
 * NullReferenceException.
 */
namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public static class BillingBalanceExtensions
    {
        public static BillingBalanceModel ToModel(this BillingBalance balance)
        {
            return new BillingBalanceModel(balance.Balance, balance.Success, balance.Message);
        }
    }
}
