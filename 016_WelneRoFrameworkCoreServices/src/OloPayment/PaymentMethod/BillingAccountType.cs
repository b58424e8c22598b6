/*
 * A closed set of account types matched by their lowercase JSON code. Convert returns the shared
 * instance for a code, or null if none matches, so callers can compare by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class BillingAccountType
    {
        public static BillingAccountType CreditCard { get; } = new BillingAccountType("creditcard");

        public static BillingAccountType PayInStore { get; } = new BillingAccountType("payinstore");

        public static BillingAccountType GiftCard { get; } = new BillingAccountType("giftcard");

        protected BillingAccountType(string code)
        {
            this.Code = code;
        }

        public string Code { get; private set; }

        public static BillingAccountType Convert(string value)
        {
            return AllTypes.FirstOrDefault(item => item.Code == value);
        }

        /// <summary>
        /// This must stay below the three properties: static initializers run in text order, and
        /// placing it above them would fill it with nulls.
        /// </summary>
        private static IReadOnlyCollection<BillingAccountType> AllTypes { get; set; } = new[]
        {
            CreditCard,
            PayInStore,
            GiftCard
        };
    }
}
