/*
 * Holds an API key for payment service authentication, set once in the constructor and read-only
 * afterwards.
 */
using WelneRo.Framework.Core.Services.OloPayment;

namespace WelneRo.BrilaRex.Application.Services.Payment
{
    public class PaymentServiceAuthenticationConfiguration : IPaymentServiceAuthenticationConfiguration
    {
        public PaymentServiceAuthenticationConfiguration(string apiKey)
        {
            ApiKey = apiKey;
        }

        public string ApiKey { get; }
    }
}
