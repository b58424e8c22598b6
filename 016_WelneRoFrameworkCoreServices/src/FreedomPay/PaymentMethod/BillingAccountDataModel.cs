/*
 * Builds the immutable payment input for one charge in one of three shapes, each made by a static
 * factory: a new gift card, a new credit card, or a saved account referenced by id. The
 * constructor and every setter are private, so the factories are the only way to build one. ToDto
 * in BillingAccountDataModelExtensions later flattens the result into the transfer object.
 */
using System.Collections.Generic;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public class BillingAccountDataModel
	{
		public BillingMethodType BillingMethod
		{
			get;
			private set;
		}
		public decimal Amount
		{
			get;
			private set;
		}
		/// <summary>
		/// TipPortion and the address fields from StreetAddress to Country are set by none of the
		/// factories below, so they stay null.
		/// </summary>
		public double? TipPortion
		{
			get;
			private set;
		}
		public string CardNumber
		{
			get;
			private set;
		}
		public int? ExpirationYear
		{
			get;
			private set;
		}
		public int? ExpirationMonth
		{
			get;
			private set;
		}
		public string SecurityCode
		{
			get;
			private set;
		}
		public string StreetAddress
		{
			get;
			private set;
		}
		public string StreetAddress2
		{
			get;
			private set;
		}
		public string City
		{
			get;
			private set;
		}
		public string State
		{
			get;
			private set;
		}
		public string Zip
		{
			get;
			private set;
		}
		public string Country
		{
			get;
			private set;
		}
		/// <summary>
		/// Holds bool.ToString() output, so "True" or "False", and stays null for saved payments.
		/// </summary>
		public string ShouldSave
		{
			get;
			private set;
		}
		public long? BillingAccountId
		{
			get;
			private set;
		}
		public long? BillingSchemeId
		{
			get;
			private set;
		}
		public IReadOnlyCollection<BillingFieldDataModel> BillingFields
		{
			get;
			private set;
		}

		private BillingAccountDataModel()
		{
			// Starts empty so that credit-card and saved-payment models map to an empty field
			// array rather than null; the gift-card factory replaces it.
			BillingFields = new List<BillingFieldDataModel>();
		}

		public static BillingAccountDataModel CreateForNewGiftCard(long billingSchemeId, string cardNumber, string pinCode, bool shouldSave, decimal amount)
		{
			Guard.NotEmpty(cardNumber, "cardNumber");
			Guard.NotEmpty(pinCode, "pinCode");
			BillingAccountDataModel obj = new BillingAccountDataModel
			{
				BillingSchemeId = billingSchemeId,
				BillingMethod = BillingMethodType.GiftCard,
				ShouldSave = shouldSave.ToString(),
				Amount = amount
			};
			// Gift cards send their number and pin as name/value fields rather than through
			// CardNumber, in the order number then pin.
			obj.BillingFields = new BillingFieldDataModel[2]
			{
				BillingFieldDataModel.CreateForCardNumber(cardNumber),
				BillingFieldDataModel.CreateForPinCode(pinCode)
			};
			return obj;
		}

		public static BillingAccountDataModel CreateForNewCreditCard(string cardNumber, string securityCode, int expirationYear, int expirationMonth, string zip, bool shouldSave, decimal amount)
		{
			Guard.NotEmpty(cardNumber, "cardNumber");
			Guard.NotEmpty(securityCode, "securityCode");
			Guard.NotEmpty(zip, "zip");
			return new BillingAccountDataModel
			{
				BillingMethod = BillingMethodType.CreditCard,
				CardNumber = cardNumber,
				SecurityCode = securityCode,
				ExpirationYear = expirationYear,
				ExpirationMonth = expirationMonth,
				Zip = zip,
				ShouldSave = shouldSave.ToString(),
				Amount = amount
			};
		}

		public static BillingAccountDataModel CreateForSavedPayment(long billingAccountId, decimal amount)
		{
			return new BillingAccountDataModel
			{
				BillingMethod = BillingMethodType.BillingAccount,
				BillingAccountId = billingAccountId,
				Amount = amount
			};
		}
	}
}
