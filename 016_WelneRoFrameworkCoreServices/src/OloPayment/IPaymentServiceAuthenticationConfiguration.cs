/*
 * Exposes a read-only ApiKey string for authenticating to the payment service.
 */
namespace WelneRo.Framework.Core.Services.OloPayment
{
    public interface IPaymentServiceAuthenticationConfiguration
    {
        string ApiKey { get; }
    }
}
