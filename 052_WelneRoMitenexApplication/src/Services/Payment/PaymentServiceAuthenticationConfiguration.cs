/*
 * Holds an API key fixed at construction; the one ApiKey property satisfies both payment
 * authentication interfaces the class implements.
 */
using WelneRo.Framework.Core.Services.OloPayment;

namespace WelneRo.Mitenex.Application.Services.Payment
{
    public class PaymentServiceAuthenticationConfiguration : IPaymentServiceAuthenticationConfiguration, Framework.Core.Services.FreedomPay.IPaymentServiceAuthenticationConfiguration
    {
        public PaymentServiceAuthenticationConfiguration(string apiKey)
        {
            ApiKey = apiKey;
        }

        public string ApiKey { get; }
    }
}
