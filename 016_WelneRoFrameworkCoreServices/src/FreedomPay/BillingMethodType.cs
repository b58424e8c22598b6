/*
 * A closed set of billing method codes. The private constructor limits instances to the seven
 * static properties. Each one holds the string sent as the method, for example GiftCard carries
 * "storedvalue". With no equality override, two of them compare by reference.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay
{
    public class BillingMethodType
    {
        /// <summary>
        /// Private, so callers can only pick one of the predefined codes and cannot make new ones.
        /// </summary>
        private BillingMethodType(string code)
        {
            PaymentCode = code;
        }

        public string PaymentCode { get; private set; }

        public static BillingMethodType CreditCard { get; } = new BillingMethodType("creditcard");

        public static BillingMethodType LastUsedCreditCard { get; } = new BillingMethodType("creditcardonfile");

        public static BillingMethodType BillingAccount { get; } = new BillingMethodType("billingaccount");

        public static BillingMethodType Cash { get; } = new BillingMethodType("cash");

        public static BillingMethodType GiftCard { get; } = new BillingMethodType("storedvalue");

        public static BillingMethodType Prepaid { get; } = new BillingMethodType("prepaid");

        public static BillingMethodType DigitalWallet { get; } = new BillingMethodType("digitalwallet");
    }
}
