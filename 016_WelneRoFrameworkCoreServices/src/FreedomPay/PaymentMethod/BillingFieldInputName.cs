/*
 * Defines a fixed set of billing field names, and Convert maps a raw string to its shared
 * instance.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
    public class BillingFieldInputName
    {
        private BillingFieldInputName(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public static BillingFieldInputName Convert(string value)
        {
            // Exact, case-sensitive match; returns null for any unlisted string.
            return AllNames.FirstOrDefault(item => item.Name == value);
        }

        public static BillingFieldInputName Number { get; } = new BillingFieldInputName(name: "number");

        public static BillingFieldInputName Pin { get; } = new BillingFieldInputName(name: "pin");

        /// <summary>
        /// Static initializers run in textual order, so this must stay below Number and Pin or the
        /// array would hold nulls.
        /// </summary>
        private static IReadOnlyCollection<BillingFieldInputName> AllNames { get; set; } = new[] { Number, Pin };
    }
}
