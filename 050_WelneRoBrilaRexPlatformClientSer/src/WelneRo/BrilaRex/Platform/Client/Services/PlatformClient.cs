/*
 * Builds one HttpClient at construction. It chains the given delegating handlers in front of the
 * inner handler, adds gzip, no-cache and JSON Accept headers, and in one constructor sets a
 * timeout. PlatformService then creates a single BrilaRexMobileAPI on that client the first time
 * it is read, rebased to the configured host under brilarex/mobile. Every later read returns that
 * same instance.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

using WelneRo.Framework.ApiClient;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;

using Microsoft.Rest;

namespace WelneRo.BrilaRex.Platform.Client.Services
{
    /// <summary>
    /// Owns one HttpClient built from the handler chain; every BrilaRexMobileAPI from
    /// PlatformService shares it.
    /// </summary>
    public class PlatformClient : IPlatformClient
    {
        private readonly Uri _baseUri;
        private readonly HttpMessageHandler _httpClientHandler;
        private readonly DelegatingHandler[] _handlers;
        private readonly HttpClient _httpClient;

        /// <summary>
        /// This stays null until the first PlatformService read and is reused for every read after
        /// that.
        /// </summary>
        private IBrilaRexMobileAPI _brilaRexMobile;

        public PlatformClient(Uri baseUri, HttpMessageHandler httpClientHandler, params DelegatingHandler[] handlers)
        {
            _baseUri = baseUri ?? throw new ArgumentNullException(nameof(baseUri));
            _httpClientHandler = httpClientHandler ?? throw new ArgumentNullException(nameof(httpClientHandler));

            // A null handlers array is allowed; CreateClient then uses the inner handler directly.
            _handlers = handlers;

            _httpClient = CreateClient(_httpClientHandler, _handlers);
        }

        public PlatformClient(Uri baseUri, TimeSpan timeout, HttpMessageHandler httpClientHandler, params DelegatingHandler[] handlers)
        {
            _baseUri = baseUri ?? throw new ArgumentNullException(nameof(baseUri));
            _httpClientHandler = httpClientHandler ?? throw new ArgumentNullException(nameof(httpClientHandler));

            _handlers = handlers;

            _httpClient = CreateClient(_httpClientHandler, _handlers);
            // Setting the timeout here works because HttpClient accepts timeout changes only
            // before its first request, and none has been sent yet.
            _httpClient.Timeout = timeout;
        }

        public IBrilaRexMobileAPI PlatformService
        {
            get
            {
                if (_brilaRexMobile == null)
                {
                    // True hands the HttpClient to BrilaRexMobileAPI for disposal.
                    var basicMobile = new BrilaRexMobileAPI(_httpClient, true);
                    // The generated client's default path and query are kept but moved under the
                    // configured host and prefix.
                    basicMobile.BaseUri = ReplaceUriHost(basicMobile.BaseUri, _baseUri, "brilarex/mobile");

                    basicMobile.UserAgent.Clear();
                    basicMobile.UserAgent.AddRange(UserAgent.Build());

                    _brilaRexMobile = basicMobile;
                }

                return _brilaRexMobile;
            }
        }

        /// <summary>
        /// ServiceClientTracing is static, so this switches tracing for every service client in the
        /// process, not only this instance.
        /// </summary>
        public void SetTracingMode(bool enabled)
        {
            ServiceClientTracing.IsEnabled = enabled;
        }

        /// <summary>
        /// Example: a uriToChange path of / gives brilarex/mobile/, and with a host ending in /api/
        /// that resolves to /api/brilarex/mobile/. The host's own path is kept only up to its last
        /// slash.
        /// </summary>
        private Uri ReplaceUriHost(Uri uriToChange, Uri host, string servicePrefix)
        {
            return new Uri(host, servicePrefix + uriToChange.PathAndQuery);
        }

        private HttpClient CreateClient(HttpMessageHandler clientHandler, DelegatingHandler[] handlers)
        {
            HttpMessageHandler httpClientHandler = clientHandler;
            if (handlers != null)
            {
                // Iterating from last to first makes handlers[0] the outermost handler. With A and
                // B, B wraps the inner handler and A wraps B, so a request passes A, then B, then
                // clientHandler.
                for (int i = handlers.Length - 1; i >= 0; --i)
                {
                    DelegatingHandler handler = handlers[i];
                    // A handler may already carry its own delegating chain. The new inner handler
                    // is attached at that chain's innermost delegating handler, replacing any
                    // non-delegating handler found there.
                    while (handler.InnerHandler is DelegatingHandler)
                    {
                        handler = handler.InnerHandler as DelegatingHandler;
                    }
                    handler.InnerHandler = httpClientHandler;
                    // handlers[i], not the handler found by the walk, becomes the next inner
                    // handler, so its whole sub-chain is wrapped by the handler that comes before
                    // it.
                    httpClientHandler = handlers[i];
                }
            }

            var client = new HttpClient(httpClientHandler)
            {
                DefaultRequestHeaders =
                {
                    AcceptEncoding =
                    {

                        new StringWithQualityHeaderValue("gzip")
                    }
                }
            };

            // These cache headers go on every request from this client and ask caches not to store
            // responses or reuse them without revalidating.
            var cacheControl = new CacheControlHeaderValue
            {
                NoCache = true,
                NoStore = true,
                MustRevalidate = true
            };
            client.DefaultRequestHeaders.CacheControl = cacheControl;

            // Each request from this client asks for JSON responses.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            return client;
        }
    }
}
