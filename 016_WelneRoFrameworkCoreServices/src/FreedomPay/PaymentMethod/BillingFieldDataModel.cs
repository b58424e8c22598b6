/*
 * One name/value pair sent with a billing request; the two factories fix the name to "number" or
 * "pin", and the private constructor keeps other names out.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	public class BillingFieldDataModel
	{
		private const string NumberKey = "number";

		private const string PinCodeKey = "pin";

		public string Name
		{
			get;
			private set;
		}
		public string Value
		{
			get;
			private set;
		}

		private BillingFieldDataModel()
		{
		}

		public static BillingFieldDataModel CreateForCardNumber(string number)
		{
			return new BillingFieldDataModel
			{
				Name = NumberKey,
				Value = number
			};
		}

		public static BillingFieldDataModel CreateForPinCode(string pinCode)
		{
			return new BillingFieldDataModel
			{
				Name = PinCodeKey,
				Value = pinCode
			};
		}
	}
}
