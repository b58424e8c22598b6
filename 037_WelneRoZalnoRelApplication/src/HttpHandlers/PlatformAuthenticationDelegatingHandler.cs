using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Configuration;

namespace WelneRo.ZalnoRel.Application.HttpHandlers
{
    /// <summary>
    /// Adds the platform API key of the configured environment to every request. It is the
    /// innermost handler of a chain; the client sets its inner handler.
    /// </summary>
    public class PlatformAuthenticationDelegatingHandler : DelegatingHandler
    {
        private const string ApiKeyHeader = "Ocp-Apim-Subscription-Key";

        private readonly IEnvironmentConfig _environmentConfig;

        public PlatformAuthenticationDelegatingHandler(IEnvironmentConfig environmentConfig)
        {
            _environmentConfig = environmentConfig;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.Headers.Remove(ApiKeyHeader);
            request.Headers.Add(ApiKeyHeader, _environmentConfig.PlatformConfig.ApiKey);

            return base.SendAsync(request, cancellationToken);
        }
    }
}
