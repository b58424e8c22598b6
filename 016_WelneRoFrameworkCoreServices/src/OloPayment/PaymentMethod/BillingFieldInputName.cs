/*
 * Holds a closed set of shared billing field input names and looks one up from a raw string.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingFieldInputName
    {
        private BillingFieldInputName(string name)
        {
            Name = name;
        }
        public string Name { get; private set; }

        /// <summary>
        /// Matches exactly and case-sensitively, so "Number" or an unknown string returns null.
        /// </summary>
        public static BillingFieldInputName Convert(string value)
        {
            return AllNames.FirstOrDefault(item => item.Name == value);
        }

        public static BillingFieldInputName Number { get; } = new BillingFieldInputName("number");
        public static BillingFieldInputName Pin { get; } = new BillingFieldInputName("pin");

        /// <summary>
        /// Keep below Number and Pin, because static initializers run in textual order and an
        /// earlier array would hold nulls.
        /// </summary>
        private static IReadOnlyCollection<BillingFieldInputName> AllNames { get; set; } = 
            new [] { Number, Pin };
    }
}
