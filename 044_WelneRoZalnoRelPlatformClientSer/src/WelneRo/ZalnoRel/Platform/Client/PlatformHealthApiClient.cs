/*
 * Gives ApiClientBase a UsersServiceAPI aimed at the health endpoint. The service is built over
 * the provider's health HttpClient with disposeHttpClient false, so the provider keeps ownership
 * of that client.
 */
using System;
using System.Net.Http;
using WelneRo.Framework.ApiClient;
using WelneRo.Framework.Network.Http;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Platform.Client
{
    public sealed class PlatformHealthApiClient : ApiClientBase<IUsersServiceAPI>
    {
        public PlatformHealthApiClient(IHttpClientProvider httpClientProvider, IApiExceptionMapper apiExceptionMapper, IConnectivity connectivity)
            : base(CreatePlatformHealthApi(httpClientProvider), apiExceptionMapper, connectivity)
        {
        }

       
        private static IUsersServiceAPI CreatePlatformHealthApi(IHttpClientProvider httpClientProvider)
        {
            if (httpClientProvider == null)
            {
                throw new ArgumentNullException(nameof(httpClientProvider));
            }

            var httpClient = httpClientProvider.GetForPlatformHealth();

            // Resolved against BaseAddress with no trailing slash, so the path ends at "users"; a
            // BaseAddress path lacking a trailing slash loses its last segment.
            var platformHealthApi = new UsersServiceAPI(httpClient, false)
            {
                BaseUri = new Uri(httpClient.BaseAddress, "zalnorel/users")
            };

            return platformHealthApi;
        }
    }
}
