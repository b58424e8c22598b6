/*
 * String-coded input type with two shared instances, looked up by exact code.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod
{
    public class BillingFieldInputType
    {
        private BillingFieldInputType(string type)
        {
            Code = type;
        }

        public string Code { get; private set; }

        public static BillingFieldInputType Convert(string value)
        {
            // Returns null for an unknown or null code rather than throwing.
            return AllTypes.FirstOrDefault(item => item.Code == value);
        }

        public static BillingFieldInputType Number { get; } = new BillingFieldInputType("number");

        public static BillingFieldInputType Password { get; } = new BillingFieldInputType("password");

        /// <summary>
        /// Must stay below Number and Password because static initializers run in textual order;
        /// declared earlier, the array would hold nulls.
        /// </summary>
        private static IReadOnlyCollection<BillingFieldInputType> AllTypes { get; set; } = new[]
        {
            Number,
            Password
        };
    }
}
