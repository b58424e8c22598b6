/*
 * Defines a closed set of payment methods, each an instance carrying its code string; the private
 * constructor keeps the six static instances the only ones.
 */
namespace WelneRo.ZalnoRel.Application.Services.Payment
{
	public class BillingMethodType
	{
	    /// <summary>
	    /// Equals is not overridden, so two references match only when they are the same static
	    /// instance.
	    /// </summary>
	    public static BillingMethodType CreditCard { get; } = new BillingMethodType("creditcard");
	    public static BillingMethodType LastUsedCreditCard { get; } = new BillingMethodType("creditcardonfile");
	    public static BillingMethodType BillingAccount { get; } = new BillingMethodType("billingaccount");
	    public static BillingMethodType Cash { get; } = new BillingMethodType("cash");
	    public static BillingMethodType GiftCard { get; } = new BillingMethodType("storedvalue");
	    public static BillingMethodType Prepaid { get; } = new BillingMethodType("prepaid");

		public string PaymentCode { get; private set; }

		private BillingMethodType(string code)
		{
			PaymentCode = code;
		}
	}
}
