/*
 * Reads the external payment provider name and its access token from the current session's
 * Information entries and wraps them in a PaymentProviderInformation.
 */
using System.Threading.Tasks;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    public class OloPaymentProviderService : IPaymentProviderService
    {
        private const string PaymentProviderKey = "ExternalProviderName";
        private const string PaymentProviderTokenKey = "ExternalAccessToken";

        private readonly ISessionInfoContainer _sessionInfoContainer;

        public OloPaymentProviderService(ISessionInfoContainer sessionInfoContainer)
        {
            _sessionInfoContainer = sessionInfoContainer;
        }

        public async Task<PaymentProviderInformation> GetInformationAsync()
        {
            var sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(false);

            // TryGetValue does not throw when a key is missing. It leaves the out variable at its
            // default value, so a session without these entries still returns an object, holding
            // default values instead of the provider data.
            sessionInfo.Information.TryGetValue(PaymentProviderKey, out var paymentProvider);
            sessionInfo.Information.TryGetValue(PaymentProviderTokenKey, out var paymentProviderToken);

            return new PaymentProviderInformation(paymentProvider, paymentProviderToken);
        }
    }
}
