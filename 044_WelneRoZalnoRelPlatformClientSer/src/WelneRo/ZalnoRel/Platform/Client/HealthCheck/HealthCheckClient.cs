/*
 * Runs a platform health probe by building a fresh PlatformHealthApiClient for each call, invoking
 * HealthAsync through the base class's CallEndpoint and disposing the client afterwards. The three
 * dependencies are checked once in the constructor and handed to every client it creates, so
 * nothing but those references is kept between checks.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient;
using WelneRo.Framework.ApiClient.Platform.HealthCheck;
using WelneRo.Framework.Network.Http;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Platform.Client.HealthCheck
{
    public sealed class HealthCheckClient : IHealthCheckClient
    {
        private readonly IHttpClientProvider _httpClientProvider;
        private readonly IApiExceptionMapper _apiExceptionMapper;
        private readonly IConnectivity _connectivity;

        /// <summary>
        /// Each dependency is required; a null one throws ArgumentNullException before any field is
        /// set.
        /// </summary>
        public HealthCheckClient(IHttpClientProvider httpClientProvider, IApiExceptionMapper apiExceptionMapper, IConnectivity connectivity)
        {
            if (httpClientProvider == null)
            {
                throw new ArgumentNullException(nameof(httpClientProvider));
            }

            if (apiExceptionMapper == null)
            {
                throw new ArgumentNullException(nameof(apiExceptionMapper));
            }

            if (connectivity == null)
            {
                throw new ArgumentNullException(nameof(connectivity));
            }

            _httpClientProvider = httpClientProvider;
            _apiExceptionMapper = apiExceptionMapper;
            _connectivity = connectivity;
        }

        /// <summary>
        /// A new client is created and disposed per check, so no connection state is cached here;
        /// the returned task carries no result value.
        /// </summary>
        public async Task CheckAsync()
        {
            using (var apiClient = new PlatformHealthApiClient(_httpClientProvider, _apiExceptionMapper, _connectivity))
            {
                await apiClient.CallEndpoint(
                    async platformHealthApi =>
                        await platformHealthApi.HealthAsync().ConfigureAwait(false), true)
                    .ConfigureAwait(false);
            }
        }
    }
}
