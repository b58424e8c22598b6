/*
 * Turns a JSON field description into BillingFieldInputModel by resolving the name and type codes
 * through their Convert methods. A type code outside the known set becomes null. Label, lengths
 * and the mandatory flag are copied as they are.
 */
namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public static class BillingFieldInputExtensions
    {
        public static BillingFieldInputModel ToModel(this BillingFieldInput billingFieldInput)
        {
            return new BillingFieldInputModel(
                name: BillingFieldInputName.Convert(billingFieldInput.Name),
                type: BillingFieldInputType.Convert(billingFieldInput.Type),
                label: billingFieldInput.Label,
                minLength: billingFieldInput.MinLength,
                maxLength: billingFieldInput.MaxLength,
                isMandatory: billingFieldInput.IsMandatory);
        }
    }
}
