/*
 * Builds a BillingFieldInputModel from the JSON field, passing the name through
 * BillingFieldInputName.Convert and the type through BillingFieldInputType.Convert, which gives
 * null for an unknown code.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public static class BillingFieldInputExtensions
	{
		public static BillingFieldInputModel ToModel(this BillingFieldInput billingFieldInput)
		{
			return new BillingFieldInputModel(BillingFieldInputName.Convert(billingFieldInput.Name), BillingFieldInputType.Convert(billingFieldInput.Type), billingFieldInput.Label, billingFieldInput.MinLength, billingFieldInput.MaxLength, billingFieldInput.IsMandatory);
		}
	}
}
