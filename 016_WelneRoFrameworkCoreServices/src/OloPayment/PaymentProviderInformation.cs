/*
 * An immutable pair of a payment provider name and a token, fixed when it is constructed.
 */
namespace WelneRo.Framework.Core.Services.OloPayment
{
	public class PaymentProviderInformation
	{
		public PaymentProviderInformation(string paymentProvider, string token)
		{
			PaymentProvider = paymentProvider;
			Token = token;
		}

		public string PaymentProvider { get; }

		public string Token { get; }
	}
}
