/*
 * Supplies the per-setting ToModel step used by BillingSchemeExtensions, which returns a new
 * BillingSettings instance.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public static class BillingSettingExtension
	{
		public static Core.Services.FreedomPay.PaymentMethod.BillingSettings ToModel(this Core.Services.FreedomPay.PaymentMethod.BillingSettings settings)
		{
			return new Core.Services.FreedomPay.PaymentMethod.BillingSettings();
		}
	}
}
