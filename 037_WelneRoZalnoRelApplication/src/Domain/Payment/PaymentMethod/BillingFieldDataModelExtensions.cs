namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    public static class BillingFieldDataModelExtensions
    {
        /// <summary>
        /// Converts a BillingFieldDataModel to a <see cref="Services.Payment.BillingFieldData"/> supported by the API.
        /// This method should be only used when posting data to the server, not for normal fields accessing.
        /// </summary>
        /// <param name="billingFieldData">An entity BillingFieldDataModel</param>
        /// <returns>newly created <see cref="Services.Payment.BillingFieldData"/> object</returns>
        public static Services.Payment.BillingFieldData ToDto(this BillingFieldDataModel billingFieldData)
        {
            // Name and value are copied as they are, so the key set by the factory reaches the API
            // unchanged.
            return new Services.Payment.BillingFieldData()
            {
                Name = billingFieldData.Name,
                Value = billingFieldData.Value
            };
        }
    }
}
