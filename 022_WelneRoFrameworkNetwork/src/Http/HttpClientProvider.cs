/*
 * Builds and hands out three long-lived HttpClient instances, one each for platform health,
 * cheetah and image calls. Each client is created on its first Get call through a Lazy, so
 * repeated calls return the same instance. Message handlers come from the injected native handler
 * factory. Only the platform-health handler is wrapped in PlatformAuthenticationDelegatingHandler,
 * which adds the API key and app headers, and only that client gets a base address, read from the
 * environment config. The JSON clients share default headers and a 45 second timeout, while the
 * image client sets only the timeout.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.Network.Http
{
    /// <summary>
    /// Http client provider.
    /// </summary>
    public sealed class HttpClientProvider : IHttpClientProvider
    {
        private readonly INativeHttpClientHandlerFactory _nativeHttpClientHandlerFactory;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IAppInfo _appInfo;
        private readonly Configuration.IEnvironmentConfig _environmentConfig;
        /// <summary>
        /// Each Lazy uses the default thread-safe mode, so its factory runs at most once even under
        /// concurrent Get calls. An exception thrown by the factory is cached and rethrown on every
        /// later call.
        /// </summary>
        private readonly Lazy<HttpClient> _platformHealthHttpClientLazy;
        private readonly Lazy<HttpClient> _cheetahHttpClientLazy;
        private readonly Lazy<HttpClient> _imagesHttpClientLazy;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="nativeHttpClientHandlerFactory">An <see cref="INativeHttpClientHandlerFactory"/>.</param>
        /// <param name="deviceInfo">An <see cref="IDeviceInfo"/>.</param>
        /// <param name="appInfo">An <see cref="IAppInfo"/>.</param>
        /// <param name="environmentConfig">An <see cref="Configuration.IEnvironmentConfig"/>.</param>
        /// <exception cref="ArgumentNullException"><paramref name="nativeHttpClientHandlerFactory"/> is
        /// <c>null</c> -or- <paramref name="deviceInfo"/> is <c>null</c> -or-
        /// <paramref name="appInfo"/> is <c>null</c> -or-
        /// <paramref name="environmentConfig"/> is <c>null</c>.</exception>
        public HttpClientProvider(INativeHttpClientHandlerFactory nativeHttpClientHandlerFactory,
            IDeviceInfo deviceInfo, IAppInfo appInfo, Configuration.IEnvironmentConfig environmentConfig)
        {
            // All dependencies are checked here because the Lazy factories use them later, where a
            // null would only surface on the first Get call.
            if (nativeHttpClientHandlerFactory is null)
                throw new ArgumentNullException(nameof(nativeHttpClientHandlerFactory));
            if (deviceInfo == null)
                throw new ArgumentNullException(nameof(deviceInfo));
            if (appInfo == null)
                throw new ArgumentNullException(nameof(appInfo));
            if (environmentConfig == null)
                throw new ArgumentNullException(nameof(environmentConfig));

            _nativeHttpClientHandlerFactory = nativeHttpClientHandlerFactory;
            _deviceInfo = deviceInfo;
            _appInfo = appInfo;
            _environmentConfig = environmentConfig;
            _platformHealthHttpClientLazy = new Lazy<HttpClient>(CreateForPlatformHealth);
            _cheetahHttpClientLazy = new Lazy<HttpClient>(CreateForCheetah);
            _imagesHttpClientLazy = new Lazy<HttpClient>(CreateForImages);
        }

        /// <inheritdoc />
        public HttpClient GetForPlatformHealth() => _platformHealthHttpClientLazy.Value;

        private HttpClient CreateForPlatformHealth()
        {
            var delegatingHandler = new PlatformAuthenticationDelegatingHandler(_deviceInfo, _appInfo,
                _environmentConfig, _nativeHttpClientHandlerFactory.CreateForPlatformHealth());
            // The Url is read only on first use. A null or relative value makes the Uri
            // constructor throw, and the Lazy then keeps failing for this client.
            var baseAddress = new Uri(_environmentConfig.PlatformConfig.Url);

            return CreateHttpClientForJsonContent(delegatingHandler, baseAddress);
        }

        /// <inheritdoc />
        public HttpClient GetForCheetah() => _cheetahHttpClientLazy.Value;

        private HttpClient CreateForCheetah()
        {
            var handler = _nativeHttpClientHandlerFactory.CreateForCheetah();
            // With no base address, callers must pass absolute request URIs.
            return CreateHttpClientForJsonContent(handler);
        }

        /// <inheritdoc />
        public HttpClient GetForImages() => _imagesHttpClientLazy.Value;

        private HttpClient CreateForImages()
        {
            var handler = _nativeHttpClientHandlerFactory.CreateForImages();
            return CreateHttpClientForImageContent(handler);
        }

        private HttpClient CreateHttpClientForJsonContent(HttpMessageHandler handler, Uri baseAddress = null)
        {
            // Setting disposeHandler to true ties the handler chain's lifetime to the client. The
            // gzip Accept-Encoding is only a request header, so whether responses are decompressed
            // depends on the handler from the factory.
            return new HttpClient(handler, disposeHandler: true)
            {
                BaseAddress = baseAddress,
                Timeout = TimeSpan.FromSeconds(45),
                DefaultRequestHeaders =
                {
                    Accept =
                    {
                        new MediaTypeWithQualityHeaderValue("application/json")
                    },
                    AcceptEncoding =
                    {
                        new StringWithQualityHeaderValue("gzip")
                    },
                    CacheControl = new CacheControlHeaderValue
                    {
                        NoCache = true,
                        NoStore = true,
                        MustRevalidate = true
                    }
                }
            };
        }

        private HttpClient CreateHttpClientForImageContent(HttpMessageHandler handler)
        {
            // No default headers are set here, so image requests carry no JSON Accept header or
            // cache directives.
            return new HttpClient(handler, disposeHandler: true)
            {
                Timeout = TimeSpan.FromSeconds(45)
            };
        }
    }
}
