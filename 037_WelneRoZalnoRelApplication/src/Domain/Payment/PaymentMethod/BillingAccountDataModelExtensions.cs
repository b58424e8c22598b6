using System.Linq;

namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    /// <summary>
    /// Method extensions for converting BillingAccountDataModel to API friendly object
    /// </summary>
    public static class BillingAccountDataModelExtensions
    {
        /// <summary>
        /// Converts a BillingAccountDataModel to a <see cref="Services.Payment.BillingAccountData"/> supported by the API.
        /// This method should be only used when posting data to the server, not for normal fields accessing.
        /// </summary>
        /// <param name="billingAccountData">An entity BillingAccountDataModel</param>
        /// <returns>newly created <see cref="Services.Payment.BillingAccountData"/> object</returns>
        public static Services.Payment.BillingAccountData ToDto(this BillingAccountDataModel billingAccountData)
        {
            // Copies the fields one for one, apart from BillingMethod, which is sent as its
            // payment code.
            return new Services.Payment.BillingAccountData()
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
