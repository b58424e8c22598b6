/*
 * Immutable pair of a payment provider name and its token, both fixed when the object is built.
 */
namespace WelneRo.Framework.Core.Services.FreedomPay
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
