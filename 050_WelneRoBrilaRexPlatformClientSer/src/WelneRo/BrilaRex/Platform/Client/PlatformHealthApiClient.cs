/*
 * Builds the API client used for health checks. It wraps a BrilaRexMobileAPI on the provider's
 * health-check HttpClient, with a base URI under brilarex/mobile and the app's user agent.
 * ApiClientBase receives it together with the exception mapper and connectivity.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

using WelneRo.Framework.ApiClient;
using WelneRo.Framework.Network.Http;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;

using Xamarin.Essentials.Interfaces;

namespace WelneRo.BrilaRex.Platform.Client
{
    /// <summary> Provides API client used for platform health checks. </summary>
    /// <seealso cref="ApiClientBase{TApi}"/>
    public sealed class PlatformHealthApiClient : ApiClientBase<IBrilaRexMobileAPI>
    {
        public PlatformHealthApiClient(IHttpClientProvider httpClientProvider, IApiExceptionMapper apiExceptionMapper, IConnectivity connectivity)
            : base(CreatePlatformHealthApi(httpClientProvider), apiExceptionMapper, connectivity)
        {
        }

        /// <summary>
        /// This runs inside the base constructor call, so this null check rejects a missing
        /// provider before ApiClientBase receives anything.
        /// </summary>
        private static IBrilaRexMobileAPI CreatePlatformHealthApi(IHttpClientProvider httpClientProvider)
        {
            if (httpClientProvider is null)
            {
                throw new ArgumentNullException(nameof(httpClientProvider));
            }

            // The relative path resolves against the base address: one ending in /api/ gives
            // /api/brilarex/mobile, while one ending in /api loses that segment and gives
            // /brilarex/mobile.
            HttpClient httpClient = httpClientProvider.GetForPlatformHealth();

            // The false argument keeps BrilaRexMobileAPI from disposing the HttpClient, which
            // belongs to the provider.
            BrilaRexMobileAPI result = new BrilaRexMobileAPI(httpClient, false)
            {
                BaseUri = new Uri(httpClient.BaseAddress, "brilarex/mobile")
            };

            // Clearing first removes any user agent entries the client already holds, so only the
            // values from UserAgent.Build are sent.
            result.UserAgent.Clear();
            result.UserAgent.AddRange(UserAgent.Build());

            return result;
        }
    }
}
