/*
 * A closed set of payment scheme types keyed by their lowercase code. Convert looks for an exact,
 * case-sensitive match and returns that shared instance, so callers can compare by reference. Any
 * other code, null included, returns null. For example, "giftcard" returns GiftCard, while
 * "GiftCard" returns null.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingSchemeType
    {
        public static BillingSchemeType PayInStore { get; } = new BillingSchemeType("payinstore");

        public static BillingSchemeType CreditCard { get; } = new BillingSchemeType("creditcard");

        public static BillingSchemeType GiftCard { get; } = new BillingSchemeType("giftcard");

        public static BillingSchemeType External { get; } = new BillingSchemeType("external");

        public static BillingSchemeType Prepaid { get; } = new BillingSchemeType("prepaid");

        public static BillingSchemeType Apple { get; } = new BillingSchemeType("apple");

        public static BillingSchemeType Google { get; } = new BillingSchemeType("google");

        private BillingSchemeType(string type)
        {
            Code = type;
        }

        public string Code { get; private set; }

        public static BillingSchemeType Convert(string value)
        {
            return AllTypes.FirstOrDefault(item => item.Code == value);
        }

        /// <summary>
        /// Static initializers run in text order, so this list must follow the seven properties.
        /// Otherwise it would capture nulls. The order inside the list does not matter, because the
        /// codes are unique.
        /// </summary>
        private static IReadOnlyCollection<BillingSchemeType> AllTypes { get; set; } = new[]
        {
            PayInStore,
            CreditCard,
            GiftCard,
            External,
            Prepaid,
            Google,
            Apple
        };
    }
}
