using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Connectivity;
using WelneRo.Framework.Network.Http;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.ApiClient.Cheetah.PushNotifications
{
    /// <summary>
    /// Reports a push open to the messaging service. Its route is the absolute mark-as-read URL
    /// each message carries, requested with GET on the provider's client for this service.
    /// </summary>
    public sealed class PushNotificationsClient
    {
        private readonly IHttpClientProvider _httpClientProvider;
        private readonly IApiExceptionMapper _apiExceptionMapper;
        private readonly IConnectivity _connectivity;

        public PushNotificationsClient(
            IHttpClientProvider httpClientProvider,
            IApiExceptionMapper apiExceptionMapper,
            IConnectivity connectivity)
        {
            _httpClientProvider = httpClientProvider ?? throw new ArgumentNullException(nameof(httpClientProvider));
            _apiExceptionMapper = apiExceptionMapper ?? throw new ArgumentNullException(nameof(apiExceptionMapper));
            _connectivity = connectivity ?? throw new ArgumentNullException(nameof(connectivity));
        }

        /// <summary>
        /// Errors go through the exception mapper; a failure status is an error.
        /// </summary>
        public async Task MarkNotificationAsReadAsync(string markAsReadUrl, CancellationToken cancellationToken = default)
        {
            var uri = new Uri(markAsReadUrl ?? throw new ArgumentNullException(nameof(markAsReadUrl)), UriKind.Absolute);

            _connectivity.ThrowIfNotConnected();

            try
            {
                using var response = await _httpClientProvider.GetForCheetah()
                    .GetAsync(uri, cancellationToken).ConfigureAwait(false);
                response.EnsureSuccessStatusCode();
            }
            catch (Exception ex) when (_apiExceptionMapper.TryMap(ex, out var mapped))
            {
                throw mapped;
            }
        }
    }
}
