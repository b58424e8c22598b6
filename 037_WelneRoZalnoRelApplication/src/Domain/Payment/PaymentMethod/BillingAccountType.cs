/*
 * Closed set of account kinds identified by a string code, with three shared instances that can be
 * compared by reference.
 */
namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    public class BillingAccountType
    {
        private BillingAccountType(string code)
        {
            this.Code = code;
        }

        public string Code { get; private set; }

        /// <summary>
        /// Uses an exact, case-sensitive comparison. Any code other than the credit card or
        /// pay-in-store code, including null or an unknown value, falls back to GiftCard.
        /// </summary>
        public static BillingAccountType Convert(string value)
        {
            if (value == CreditCard.Code)
            {
                return CreditCard;
            }

            if (value == PayInStore.Code)
            {
                return PayInStore;
            }

            return GiftCard;
        }

        public static BillingAccountType CreditCard { get; } = new BillingAccountType("creditcard");

        public static BillingAccountType GiftCard { get; } = new BillingAccountType("ZalnoRel Gift Card");

        public static BillingAccountType PayInStore { get; } = new BillingAccountType("payinstore");
    }
}
