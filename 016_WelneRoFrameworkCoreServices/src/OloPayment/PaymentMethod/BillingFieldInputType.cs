/*
 * A closed set of input types, number and password, matched by exact code. Convert returns the
 * shared instance or null; for example, "Number" with a capital letter gives null.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingFieldInputType
    {
        public static BillingFieldInputType Number { get; } = new BillingFieldInputType("number");

        public static BillingFieldInputType Password { get; } = new BillingFieldInputType("password");

        private BillingFieldInputType(string type)
        {
            this.Code = type;
        }

        public string Code { get; private set; }

        public static BillingFieldInputType Convert(string value)
        {
            return AllTypes.FirstOrDefault(item => item.Code == value);
        }

        /// <summary>
        /// This is declared after Number and Password because static initializers run in text
        /// order; placed above them, it would hold nulls.
        /// </summary>
        private static IReadOnlyCollection<BillingFieldInputType> AllTypes { get; set; } = new[]
        {
            Number,
            Password
        };
    }
}
