using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Authentication.HttpHandlers.PlatformAuthentication
{
    /// <summary>
    /// Adds the platform API key to every request.
    /// </summary>
    public class PlatformAuthenticationHandler : DelegatingHandler
    {
        private const string ApiKeyHeader = "Ocp-Apim-Subscription-Key";

        private readonly PlatformAuthenticationHandlerOptions _options;

        public PlatformAuthenticationHandler(PlatformAuthenticationHandlerOptions options)
        {
            _options = options;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Replaces a key already set, so a resent request carries it once.
            request.Headers.Remove(ApiKeyHeader);
            request.Headers.TryAddWithoutValidation(ApiKeyHeader, _options.ApiKey);

            return base.SendAsync(request, cancellationToken);
        }
    }
}
