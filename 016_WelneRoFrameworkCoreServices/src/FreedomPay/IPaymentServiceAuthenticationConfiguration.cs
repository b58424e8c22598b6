namespace WelneRo.Framework.Core.Services.FreedomPay
{
    public interface IPaymentServiceAuthenticationConfiguration
    {
        /// <summary>
        /// Returns the API key for the payment service.
        /// </summary>
        string ApiKey { get; }
    }
}
