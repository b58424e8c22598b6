/*
 * Closed set of account-type codes, each a shared instance; Convert matches a JSON string exactly
 * and case-sensitively, returning null for anything else, such as "CreditCard".
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public class BillingAccountType
	{
		public static BillingAccountType CreditCard { get; } = new BillingAccountType("creditcard");

		public static BillingAccountType PayInStore { get; } = new BillingAccountType("payinstore");

		public static BillingAccountType GPay { get; } = new BillingAccountType("gpay");

		public static BillingAccountType ApplePay { get; } = new BillingAccountType("applepay");

		/// <summary>
		/// Must stay below the four instances, because static initializers run in text order and
		/// moving it up would fill the array with nulls.
		/// </summary>
		private static IReadOnlyCollection<BillingAccountType> AllTypes
		{
			get;
			set;
		} = new BillingAccountType[4]
		{
			CreditCard,
			PayInStore,
			GPay,
			ApplePay
		};

		public string Code
		{
			get;
			private set;
		}

		protected BillingAccountType(string code)
		{
			Code = code;
		}

		public static BillingAccountType Convert(string value)
		{
			return AllTypes.FirstOrDefault((BillingAccountType item) => item.Code == value);
		}
	}
}
