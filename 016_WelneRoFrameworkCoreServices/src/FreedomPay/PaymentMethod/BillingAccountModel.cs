/*
 * Read-only view of a saved billing account, built by BillingAccountExtensions.ToModel from the
 * JSON shape, with the account type resolved to a BillingAccountType.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public class BillingAccountModel
	{
		public long Id
		{
			get;
			private set;
		}
		/// <summary>
		/// Null when the JSON account type matched none of the known codes.
		/// </summary>
		public BillingAccountType PaymentType
		{
			get;
			private set;
		}
		public BillingBalanceModel BillingBalance
		{
			get;
			private set;
		}
		public string CardSuffix
		{
			get;
			private set;
		}
		public string CardType
		{
			get;
			private set;
		}
		public string Description
		{
			get;
			private set;
		}
		public string Expiration
		{
			get;
			private set;
		}
		public bool IsDefault
		{
			get;
			private set;
		}
		public bool IsRemovable
		{
			get;
			private set;
		}

		public BillingAccountModel(long id, BillingAccountType paymentType, BillingBalanceModel billingBalance, string cardSuffix, string cardType, string description, string expiration, bool isDefault, bool isRemovable)
		{
			Id = id;
			PaymentType = paymentType;
			BillingBalance = billingBalance;
			CardSuffix = cardSuffix;
			CardType = cardType;
			Description = description;
			Expiration = expiration;
			IsDefault = isDefault;
			IsRemovable = isRemovable;
		}

		/// <summary>
		/// The only state change after construction; it replaces the whole balance object and
		/// accepts null, which clears it.
		/// </summary>
		public void RefreshBalance(BillingBalanceModel billingBalance)
		{
			BillingBalance = billingBalance;
		}
	}
}
