using System;
using System.Net.Http;
using Microsoft.Rest;
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using WelneRo.Mitenex.Platform.Client.Services.ProfilesService;

namespace WelneRo.Mitenex.Platform.Client.Services
{
    /// <summary>
    /// The default implementation of IPlatformClient. Represents mitenex.api. 
    /// </summary>
    public class PlatformClient : IPlatformClient
    {
        /// <summary>
        /// One HttpClient is built per PlatformClient and shared by every service it hands out.
        /// </summary>
        private readonly Uri _baseUri;
        private readonly HttpMessageHandler _httpClientHandler;
        private readonly DelegatingHandler[] _handlers;
        private readonly HttpClient _httpClient;

        private IMitenexMobileAPI _platformService;

        /// <summary>
        /// Create a new MITENEX client with for communicating with the services.
        /// </summary>
        /// <param name="baseUri">The base URL to communicate with.</param>
        /// <param name="httpClientHandler">Client handler (used for connection pooling if not specified, but allows for middleware e.g. logging, compression, security)</param>
        /// <param name="handlers">Optional custom client handlers.</param>
        public PlatformClient(
            Uri baseUri, HttpMessageHandler httpClientHandler, params DelegatingHandler[] handlers)
        {
            _baseUri = baseUri ?? throw new ArgumentNullException(nameof(baseUri));
            _httpClientHandler =
                httpClientHandler ?? throw new ArgumentNullException(nameof(httpClientHandler));
            _handlers = handlers;

            // Builds the handler chain once; the same DelegatingHandler instances must not be
            // reused in another client.
            _httpClient = CreateClient(_httpClientHandler, _handlers);
        }

        /// <summary>
        /// Create a new MITENEX client with for communicating with the services.
        /// </summary>
        /// <param name="baseUri">The base URL to communicate with.</param>
        /// <param name="timeout">The timeout to wait for the client.</param>
        /// <param name="httpClientHandler">Client handler (used for connection pooling if not specified, but allows for middleware e.g. logging, compression, security)</param>
        /// <param name="handlers">Optional custom client handlers.</param>
        public PlatformClient(
            Uri baseUri, TimeSpan timeout, HttpMessageHandler httpClientHandler, params DelegatingHandler[] handlers)
        {
            _baseUri = baseUri ?? throw new ArgumentNullException(nameof(baseUri));
            _httpClientHandler =
                httpClientHandler ?? throw new ArgumentNullException(nameof(httpClientHandler));
            _handlers = handlers;

            _httpClient = CreateClient(_httpClientHandler, _handlers);
            // Set right after construction, before any request, because HttpClient rejects Timeout
            // changes once it has sent one.
            _httpClient.Timeout = timeout;
        }

        /// <summary>
        /// Retrieve mitenex mobile service.
        /// </summary>
        public IMitenexMobileAPI PlatformService
        {
            get
            {
                // Lazily created and cached, without locking, so concurrent first reads can each
                // build an instance; the last one wins.
                if (_platformService == null)
                {
                    // Passing true lets the API object dispose the shared HttpClient, so disposing
                    // any one instance affects the others.
                    var platformService = new MitenexMobileAPI(_httpClient, true);
                    // Keeps the path and query of the generated default base URI but moves it
                    // under the configured host plus the prefix.
                    platformService.BaseUri = ReplaceUriHost(platformService.BaseUri, _baseUri, "mitenex/mobile");
                    _platformService = platformService;
                }

                return _platformService;
            }
        }

        public void SetTracingMode(bool enabled) => ServiceClientTracing.IsEnabled = enabled;


        private Uri ReplaceUriHost(Uri uriToChange, Uri host, string servicePrefix)
        {
            return new Uri(host, $"{servicePrefix}{uriToChange.PathAndQuery}");
        }

        private HttpClient CreateClient(HttpMessageHandler clientHandler, DelegatingHandler[] handlers)
        {
            var handler = clientHandler;
            // Walks the handlers backwards so handlers[0] ends up outermost and sees each request
            // first.
            if (handlers != null)
                for (var i = handlers.Length - 1; i >= 0; --i)
                {
                    var h = handlers[i];
                    // Each entry may already be a chain; the innermost delegating handler is the
                    // one linked to the rest.
                    while (h.InnerHandler is DelegatingHandler)
                        h = h.InnerHandler as DelegatingHandler;

                    h.InnerHandler = handler;
                    // The head of the entry, not its innermost handler, becomes the next inner
                    // target.
                    handler = handlers[i];
                }

            // true makes the client dispose the whole handler chain, including the caller's
            // handler.
            var httpClient = new HttpClient(handler, true)
            {
                //Allow gzip compression of responses
                DefaultRequestHeaders = {AcceptEncoding = {new System.Net.Http.Headers.StringWithQualityHeaderValue("gzip")}}
            };

            // Asks intermediaries and the server not to serve or keep cached responses.
            var cacheControl = new System.Net.Http.Headers.CacheControlHeaderValue()
            {
                NoCache = true,
                NoStore = true,
                MustRevalidate = true
            };

            httpClient.DefaultRequestHeaders.CacheControl = cacheControl;

            httpClient.DefaultRequestHeaders.Accept.Add(
                new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));

            return httpClient;
        }
    }
}
