/*
 * Converts a deserialized BillingScheme and all its nested arrays into a BillingSchemeModel,
 * resolving the type code with BillingSchemeType.Convert.
 */
using System.Linq;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public static class BillingSchemeExtensions
	{
		public static BillingSchemeModel ToModel(this BillingScheme billingScheme)
		{
			// Named arguments let the order differ from the constructor's; each null array maps to
			// null instead of an empty list, and an unknown type maps to null.
			return new BillingSchemeModel(fields: billingScheme.Fields?.Select((BillingFieldInput item) => item.ToModel()).ToList(), id: billingScheme.Id, name: billingScheme.Name, type: BillingSchemeType.Convert(billingScheme.Type), canCheckBalance: billingScheme.CanCheckBalance, supportsFullAddressCollection: billingScheme.SupportsFullAddressCollection, supportsSaveOnFile: billingScheme.SupportsSaveOnFile, accounts: billingScheme.Accounts?.Select((BillingAccount item) => item.ToModel()).ToList(), billingSettings: billingScheme.BillingSettings?.Select((BillingSettings item) => item.ToModel()).ToList());
		}
	}
}
