/*
 * Runs one health check against the platform. Each call builds a fresh PlatformHealthApiClient
 * from the injected provider, exception mapper and connectivity, asks it for the health status and
 * disposes it when the call finishes, so no client is reused between checks.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient;
using WelneRo.Framework.ApiClient.Platform.HealthCheck;
using WelneRo.Framework.Network.Http;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Mitenex.Platform.Client.HealthCheck
{
    public sealed class HealthCheckClient : IHealthCheckClient
    {
        private readonly IHttpClientProvider _httpClientProvider;
        private readonly IApiExceptionMapper _apiExceptionMapper;
        private readonly IConnectivity _connectivity;

        public HealthCheckClient(
            IHttpClientProvider httpClientProvider,
            IApiExceptionMapper apiExceptionMapper,
            IConnectivity connectivity)
        {
            // These null checks make a missing dependency fail when the object is built, not on
            // its first health check.
            _httpClientProvider = httpClientProvider ?? throw new ArgumentNullException(nameof(httpClientProvider));
            _apiExceptionMapper = apiExceptionMapper ?? throw new ArgumentNullException(nameof(apiExceptionMapper));
            _connectivity = connectivity ?? throw new ArgumentNullException(nameof(connectivity));
        }

        public async Task CheckAsync()
        {
            // The using declaration disposes the client at the end of the method, after the
            // awaited call below has completed or thrown.
            using var platformClient = new PlatformHealthApiClient(
                _httpClientProvider, _apiExceptionMapper, _connectivity);

            // The lambda receives the API object held by the client and returns its health-status
            // task for CallEndpoint to await.
            await platformClient.CallEndpoint(platformHealthApi =>
            {
                return platformHealthApi.GetHealthStatusAsync();
            }, true)
            .ConfigureAwait(false);
        }
    }
}
