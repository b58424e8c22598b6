/*
 * Two known input-type codes, "number" and "password", each a single shared instance; Convert
 * finds one by exact, case-sensitive code and returns null otherwise, including for null input.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public class BillingFieldInputType
	{
		public static BillingFieldInputType Number { get; } = new BillingFieldInputType("number");

		public static BillingFieldInputType Password { get; } = new BillingFieldInputType("password");

		/// <summary>
		/// Declared after Number and Password so that both already exist when this array is filled.
		/// </summary>
		private static IReadOnlyCollection<BillingFieldInputType> AllTypes
		{
			get;
			set;
		} = new BillingFieldInputType[2]
		{
			Number,
			Password
		};

		public string Code
		{
			get;
			private set;
		}

		private BillingFieldInputType(string type)
		{
			Code = type;
		}

		public static BillingFieldInputType Convert(string value)
		{
			return AllTypes.FirstOrDefault((BillingFieldInputType item) => item.Code == value);
		}
	}
}
