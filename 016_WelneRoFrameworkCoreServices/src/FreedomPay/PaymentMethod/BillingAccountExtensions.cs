/*
 * Maps a deserialized BillingAccount to BillingAccountModel; an unknown or null account type
 * becomes a null PaymentType, and a missing balance stays null.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public static class BillingAccountExtensions
	{
		public static BillingAccountModel ToModel(this BillingAccount account)
		{
			return new BillingAccountModel(account.Id, BillingAccountType.Convert(account.AccountType), account.Balance?.ToModel(), account.CardSuffix, account.CardType, account.Description, account.Expiration, account.IsDefault, account.IsRemovable);
		}
	}
}
