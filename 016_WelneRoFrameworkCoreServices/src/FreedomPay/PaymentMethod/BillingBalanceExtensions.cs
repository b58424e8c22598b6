/*
 * Copies a BillingBalance into an immutable BillingBalanceModel; a null balance throws
 * NullReferenceException.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public static class BillingBalanceExtensions
	{
		public static BillingBalanceModel ToModel(this BillingBalance balance)
		{
			return new BillingBalanceModel(balance.Balance, balance.Success, balance.Message);
		}
	}
}
