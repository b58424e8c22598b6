/*
 * String-coded field name with two shared instances, looked up by exact code.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    public class BillingFieldInputName
    {
        private BillingFieldInputName(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        public static BillingFieldInputName Convert(string value)
        {
            // Returns null for an unknown or null code rather than throwing.
            return AllNames.FirstOrDefault(item => item.Name == value);
        }

        public static BillingFieldInputName Number { get; } = new BillingFieldInputName("number");

        public static BillingFieldInputName Pin { get; } = new BillingFieldInputName("pin");

        /// <summary>
        /// Must stay below Number and Pin because static initializers run in textual order;
        /// declared above them, the array would hold nulls.
        /// </summary>
        private static IReadOnlyCollection<BillingFieldInputName> AllNames { get; set; } = new[]
        {
            Number,
            Pin
        };
    }
}
