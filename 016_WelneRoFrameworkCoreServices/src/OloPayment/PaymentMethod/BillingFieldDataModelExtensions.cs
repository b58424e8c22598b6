/*
 * Copies a billing field's name and value into the BillingFieldData transfer type.
 * BillingAccountDataModelExtensions.ToDto calls this once per field.
 */
using WelneRo.Framework.Core.Services.FreedomPay;
namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public static class BillingFieldDataModelExtensions
    {
        public static BillingFieldData ToDto(this BillingFieldDataModel billingFieldData)
        {
            return new BillingFieldData()
            {
                Name = billingFieldData.Name,
                Value = billingFieldData.Value
            };
        }
    }
}
