/*
 * Wraps the generated mobile API in the shared ApiClientBase for health checks, building that API
 * from the health-specific HttpClient that the provider returns.
 */
using System;
using WelneRo.Framework.ApiClient;
using WelneRo.Framework.Network.Http;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Mitenex.Platform.Client
{
    public sealed class PlatformHealthApiClient : ApiClientBase<IMitenexMobileAPI>
    {
        public PlatformHealthApiClient(
            IHttpClientProvider httpClientProvider,
            IApiExceptionMapper apiExceptionMapper,
            IConnectivity connectivity)
            : base(
                CreatePlatformHealthApi(httpClientProvider),
                apiExceptionMapper,
                connectivity)
        {
        }

        /// <summary>
        /// Static because it runs inside the base-constructor call, where no instance member can be
        /// used yet. For the same reason it checks the provider for null itself.
        /// </summary>
        private static IMitenexMobileAPI CreatePlatformHealthApi(IHttpClientProvider httpClientProvider)
        {
            if (httpClientProvider is null)
                throw new ArgumentNullException(nameof(httpClientProvider));

            var httpClient = httpClientProvider.GetForPlatformHealth();
            // The base URI is mitenex/mobile resolved against the HttpClient's BaseAddress by
            // Uri's relative rules. A base path ending /api/ yields /api/mitenex/mobile, while one
            // ending /api with no slash yields /mitenex/mobile.
            return new MitenexMobileAPI(httpClient, false)
            {
                BaseUri = new Uri(httpClient.BaseAddress, "mitenex/mobile")
            };
        }
    }
}
