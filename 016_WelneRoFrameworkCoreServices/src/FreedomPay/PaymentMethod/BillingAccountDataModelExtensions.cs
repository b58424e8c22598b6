/*
 * Copies a BillingAccountDataModel field by field into the BillingAccountData transfer object,
 * turning the billing method into its payment code and each billing field into its own DTO.
 */
using System.Linq;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public static class BillingAccountDataModelExtensions
	{
		public static BillingAccountData ToDto(this BillingAccountDataModel billingAccountData)
		{
			// A null model throws NullReferenceException on the first property read; a null
			// BillingFields stays null, while an empty one becomes an empty array.
			return new BillingAccountData
			{
				BillingMethod = billingAccountData.BillingMethod.PaymentCode,
				Amount = billingAccountData.Amount,
				TipPortion = billingAccountData.TipPortion,
				CardNumber = billingAccountData.CardNumber,
				ExpirationYear = billingAccountData.ExpirationYear,
				ExpirationMonth = billingAccountData.ExpirationMonth,
				SecurityCode = billingAccountData.SecurityCode,
				StreetAddress = billingAccountData.StreetAddress,
				StreetAddress2 = billingAccountData.StreetAddress2,
				City = billingAccountData.City,
				State = billingAccountData.State,
				Zip = billingAccountData.Zip,
				Country = billingAccountData.Country,
				ShouldSave = billingAccountData.ShouldSave,
				BillingAccountId = billingAccountData.BillingAccountId,
				BillingSchemeId = billingAccountData.BillingSchemeId,
				BillingFields = billingAccountData.BillingFields?.Select((BillingFieldDataModel item) => item.ToDto()).ToArray()
			};
		}
	}
}
