/*
 * Builds one HttpClient from a root handler and an optional chain of delegating handlers, then
 * hands it to six service clients that are created on first property access and cached. Each
 * service gets the shared client with disposeHttpClient false, so disposing a service leaves the
 * client usable for the others. ReplaceUriHost rebuilds each service's base address from the
 * caller's base Uri plus a per-service path prefix. The client's default headers ask for gzip,
 * JSON and no caching, so every service request carries them. SetTracingMode flips a process-wide
 * flag that the services read on each call.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService;
using WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService;
using WelneRo.ZalnoRel.Platform.Client.Services.UsersService;
using Microsoft.Rest;

namespace WelneRo.ZalnoRel.Platform.Client.Services
{
    /// <summary>
    /// Defines a client to access to service client and providing the ability to 
    /// customize the http client integration through handlers.
    /// </summary>
    public class PlatformClient : IPlatformClient
    {
        private readonly Uri _baseUri;
        private readonly HttpMessageHandler _httpClientHandler;
        private readonly DelegatingHandler[] _handlers;
        /// <summary>
        /// Built once in the constructor and shared by every service client; it owns the whole
        /// handler chain because it is created with disposeHandler true.
        /// </summary>
        private readonly HttpClient _httpClient;

        #region Services

        private IUsersServiceAPI _usersService;
        private ILocationsServiceAPI _locationsService;
        private IMenusServiceAPI _menuService;
        private IOrdersServiceAPI _ordersService;
        private IProfilesServiceAPI _profilesService;
        private IRecommendationServiceAPI _recommendationService;

        #endregion

        /// <param name="baseUri">A base URL to set for each request done through the services.</param>
        /// <param name="httpClientHandler">The underlying http handler.</param>
        /// <param name="handlers">An optional set of handlers.</param>
        public PlatformClient(Uri baseUri, HttpMessageHandler httpClientHandler, params DelegatingHandler[] handlers)
        {
            // baseUri and the root handler must be non-null; handlers may be null or empty, in
            // which case the root handler is used alone.
            _baseUri = baseUri ?? throw new ArgumentNullException(nameof(baseUri));
            _httpClientHandler = httpClientHandler ?? throw new ArgumentNullException(nameof(httpClientHandler));
            _handlers = handlers;
            
            _httpClient = CreateClient(_httpClientHandler, _handlers);
        }

        /// <summary>
        /// Same steps as the other constructor, then overrides Timeout; this happens before any
        /// request is sent, which HttpClient requires.
        /// </summary>
        public PlatformClient(Uri baseUri, TimeSpan timeout, HttpMessageHandler httpClientHandler, params DelegatingHandler[] handlers)
        {
            _baseUri = baseUri ?? throw new ArgumentNullException(nameof(baseUri));
            _httpClientHandler = httpClientHandler ?? throw new ArgumentNullException(nameof(httpClientHandler));
            _handlers = handlers;
            
            _httpClient = CreateClient(_httpClientHandler, _handlers);
            _httpClient.Timeout = timeout;
        }

        /// <summary>
        /// Each service is created on first access and then reused. All of them share the single
        /// _httpClient, passed with dispose false.
        /// </summary>
        public IUsersServiceAPI UsersService
        {
            get
            {
                if (_usersService == null)
                {
                    var client = new UsersServiceAPI(_httpClient, false);
                    // The service's default base address is read before being replaced, so only
                    // its path and query are kept beneath the prefix.
                    client.BaseUri = ReplaceUriHost(client.BaseUri, _baseUri, "zalnorel/users");
                    _usersService = client;
                }

                return _usersService;
            }
        }

        public ILocationsServiceAPI LocationsService
        {
            get
            {
                if (_locationsService == null)
                {
                    var client = new LocationsServiceAPI(_httpClient, false);
                    client.BaseUri = ReplaceUriHost(client.BaseUri, _baseUri, "zalnorel/locations");
                    _locationsService = client;
                }

                return _locationsService;
            }
        }

        public IMenusServiceAPI MenuService 
        {
            get
            {
                if (_menuService == null)
                {
                    var client = new MenusServiceAPI(_httpClient, false);
                    client.BaseUri = ReplaceUriHost(client.BaseUri, _baseUri, "zalnorel/menus");
                    _menuService = client;
                }

                return _menuService;
            }
        }

        public IOrdersServiceAPI OrdersService 
        {
            get
            {
                if (_ordersService == null)
                {
                    var client = new OrdersServiceAPI(_httpClient, false);
                    client.BaseUri = ReplaceUriHost(client.BaseUri, _baseUri, "zalnorel/orders");
                    _ordersService = client;
                }

                return _ordersService;
            }
        }

        public IProfilesServiceAPI ProfileService 
        {
            get
            {
                if (_profilesService == null)
                {
                    var client = new ProfilesServiceAPI(_httpClient, false);
                    client.BaseUri = ReplaceUriHost(client.BaseUri, _baseUri, "zalnorel/profiles");
                    _profilesService = client;
                }

                return _profilesService;
            }
        }

        public IRecommendationServiceAPI RecommendationService
        {
            get
            {
                if (_recommendationService == null)
                {
                    var client = new RecommendationServiceAPI(_httpClient, false);
                    // The prefix here is singular "recommendation"; RecommendationServiceAPI then
                    // appends api/v1/recommendation/... beneath it.
                    client.BaseUri = ReplaceUriHost(client.BaseUri, _baseUri, "zalnorel/recommendation");
                    _recommendationService = client;
                }

                return _recommendationService;
            }
        }
        
        /// <summary>
        /// ServiceClientTracing.IsEnabled is static, so this turns tracing on or off for every
        /// service client in the process, not just this instance.
        /// </summary>
        public void SetTracingMode(bool enabled)
        {
            ServiceClientTracing.IsEnabled = enabled;
        }
        
        /// <summary>
        /// Resolves servicePrefix plus the current path and query relative to host. Because the
        /// prefix has no leading slash it stays relative: with a default path of "/", prefix
        /// "zalnorel/menus" and a host path of "/api/", the result path is "/api/zalnorel/menus/",
        /// while "/api" without the trailing slash loses "api" and gives "/zalnorel/menus/".
        /// </summary>
        private Uri ReplaceUriHost(Uri uriToChange, Uri host, string servicePrefix)
        {
            return new Uri(host, servicePrefix + uriToChange.PathAndQuery);
        }
        
        /// <summary>
        /// Links the delegating handlers into one pipeline ending at clientHandler, with
        /// handlers[0] outermost. Walking from the last handler back, each handler's own chain is
        /// followed to its deepest DelegatingHandler, whose InnerHandler is set to the pipeline
        /// built so far. Example with [A, B] and root R: B's chain ends at R, then A's ends at B,
        /// so a request runs A, B, R. A handler that already has inner delegating handlers keeps
        /// them in front of the appended pipeline.
        /// </summary>
        private HttpClient CreateClient(HttpMessageHandler clientHandler, DelegatingHandler[] handlers)
        {
            HttpMessageHandler httpMessageHandler = clientHandler;

            if (handlers != null)
            {
                for (var index = handlers.Length - 1; index >= 0; index--)
                {
                    DelegatingHandler delegatingHandler = handlers[index];
                    while (delegatingHandler.InnerHandler is DelegatingHandler innerHandler)
                    {
                        delegatingHandler = innerHandler;
                    }
                    delegatingHandler.InnerHandler = httpMessageHandler;
                    httpMessageHandler = handlers[index];
                }
            }

            // disposeHandler true: disposing this HttpClient also disposes the root handler and
            // every linked delegating handler.
            var httpClient = new HttpClient(httpMessageHandler, true);
            // Only advertises gzip; whether responses are decompressed depends on the root
            // handler.
            httpClient.DefaultRequestHeaders.AcceptEncoding.Add(new StringWithQualityHeaderValue("gzip"));

            // Sent on every request through the shared client, asking not to be served or to store
            // cached responses.
            var cacheControl = new CacheControlHeaderValue
            {
                NoCache = true,
                NoStore = true,
                MustRevalidate = true
            };
            httpClient.DefaultRequestHeaders.CacheControl = cacheControl;
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return httpClient;
        }
    }
}
