/*
 * Maps the payment request model to the BillingAccountData transfer type by copying each property
 * one to one. The billing method is reduced to its PaymentCode. Each billing field is mapped
 * through BillingFieldDataModelExtensions.ToDto into an array, so a model with no fields yields an
 * empty array and a null field collection yields null.
 */
using WelneRo.Framework.Core.Services.FreedomPay;
using System.Linq;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public static class BillingAccountDataModelExtensions
    {
        public static BillingAccountData ToDto(this BillingAccountDataModel billingAccountData)
        {
            return new BillingAccountData()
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
                BillingFields = billingAccountData.BillingFields?.Select(item => item.ToDto()).ToArray()
            };
        }
    }
}
