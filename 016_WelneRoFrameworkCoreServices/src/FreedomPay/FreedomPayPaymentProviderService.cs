/*
 * Reads the payment provider name and its access token from the current session's information
 * entries and returns them together as a PaymentProviderInformation.
 */
using WelneRo.Framework.User.Session;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    public class FreedomPayPaymentProviderService : IPaymentProviderService
    {
        /// <summary>
        /// Keys looked up in the session information dictionary.
        /// </summary>
        private const string PaymentProviderKey = "ExternalProviderName";
        private const string PaymentProviderTokenKey = "ExternalAccessToken";
        private readonly ISessionInfoContainer _sessionInfoContainer;

        public FreedomPayPaymentProviderService(ISessionInfoContainer sessionInfoContainer)
        {
            _sessionInfoContainer = sessionInfoContainer;
        }

        /// <inheritdoc />
        public async Task<PaymentProviderInformation> GetInformationAsync()
        {
            var currentSessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(continueOnCapturedContext: false);

            // The boolean result is not checked: a missing key leaves the out value null, so the
            // returned information can hold null fields without any exception.
            currentSessionInfo.Information.TryGetValue(PaymentProviderKey, out string paymentProvider);

            currentSessionInfo.Information.TryGetValue(PaymentProviderTokenKey, out string tokenValue);
            return new PaymentProviderInformation(paymentProvider, tokenValue);
        }
    }
}
