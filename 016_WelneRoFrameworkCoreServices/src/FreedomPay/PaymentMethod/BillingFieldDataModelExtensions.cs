/*
 * Copies a field's name and value into the BillingFieldData transfer object;
 * BillingAccountDataModelExtensions.ToDto calls it once per field.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public static class BillingFieldDataModelExtensions
	{
		public static BillingFieldData ToDto(this BillingFieldDataModel billingFieldData)
		{
			return new BillingFieldData
			{
				Name = billingFieldData.Name,
				Value = billingFieldData.Value
			};
		}
	}
}
