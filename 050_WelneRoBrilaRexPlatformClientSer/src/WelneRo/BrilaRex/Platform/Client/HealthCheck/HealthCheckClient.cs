/*
 * Runs a platform health check by building a new PlatformHealthApiClient for each call and asking
 * it for the health status. The client is disposed once the call finishes. The three constructor
 * dependencies are null-checked up front and handed to every new client.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient;
using WelneRo.Framework.ApiClient.Platform.HealthCheck;
using WelneRo.Framework.Network.Http;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.BrilaRex.Platform.Client.HealthCheck
{
    /// <inheritdoc cref="IHealthCheckClient"/>
    public sealed class HealthCheckClient : IHealthCheckClient
    {
        /// <summary>
        /// These fields are kept only to construct a PlatformHealthApiClient on each CheckAsync
        /// call.
        /// </summary>
        private readonly IHttpClientProvider _httpClientProvider;
        private readonly IApiExceptionMapper _apiExceptionMapper;
        private readonly IConnectivity _connectivity;

        public HealthCheckClient(
            IHttpClientProvider httpClientProvider,
            IApiExceptionMapper apiExceptionMapper,
            IConnectivity connectivity)
        {
            _httpClientProvider = httpClientProvider ?? throw new ArgumentNullException(nameof(httpClientProvider));
            _apiExceptionMapper = apiExceptionMapper ?? throw new ArgumentNullException(nameof(apiExceptionMapper));
            _connectivity = connectivity ?? throw new ArgumentNullException(nameof(connectivity));
        }

        /// <inheritdoc />
        public async Task CheckAsync()
        {
            // A fresh client per check means nothing is reused between checks. The using block
            // disposes it even when the call throws.
            using (var platformHealthApiClient = new PlatformHealthApiClient(_httpClientProvider, _apiExceptionMapper, _connectivity))
            {
                // The endpoint call goes through the base class's CallEndpoint, which receives the
                // exception mapper and connectivity given to the client.
                await platformHealthApiClient.CallEndpoint(
                    platformHealthApi => platformHealthApi.GetHealthStatusAsync(),
                    true).ConfigureAwait(false);
            }
        }
    }
}
