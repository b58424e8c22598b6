/*
 * Closed set of five scheme kinds keyed by a string code. Convert maps a code to its shared
 * instance.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    public class BillingSchemeType
    {
        private BillingSchemeType(string type)
        {
            Code = type;
        }

        public string Code { get; private set; }

        public static BillingSchemeType Convert(string value)
        {
            // Matches exactly, so an unknown code yields null and callers must handle it. The gift
            // card code here differs from the one in BillingAccountType.
            return AllTypes.FirstOrDefault(item => item.Code == value);
        }

        public static BillingSchemeType PayInStore { get; } = new BillingSchemeType("payinstore");

        public static BillingSchemeType CreditCard { get; } = new BillingSchemeType("creditcard");

        public static BillingSchemeType GiftCard { get; } = new BillingSchemeType("giftcard");

        public static BillingSchemeType External { get; } = new BillingSchemeType("external");

        public static BillingSchemeType Prepaid { get; } = new BillingSchemeType("prepaid");

        /// <summary>
        /// Must stay below the five properties because static initializers run in textual order.
        /// </summary>
        private static IReadOnlyCollection<BillingSchemeType> AllTypes { get; set; } = new[]
        {
            PayInStore,
            CreditCard,
            GiftCard,
            External,
            Prepaid
        };
    }
}
