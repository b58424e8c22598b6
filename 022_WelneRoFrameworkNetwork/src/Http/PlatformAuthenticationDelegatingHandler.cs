using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Configuration;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Framework.Network.Http
{
    /// <summary>
    /// Message handler that adds the configured API key and app platform and version headers to the requests.
    /// </summary>
    internal sealed class PlatformAuthenticationDelegatingHandler : DelegatingHandler
    {
        private readonly IDeviceInfo _deviceInfo;
        private readonly IAppInfo _appInfo;
        private readonly IEnvironmentConfig _environmentConfig;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="deviceInfo">An <see cref="IDeviceInfo"/>.</param>
        /// <param name="appInfo">An <see cref="IAppInfo"/>.</param>
        /// <param name="environmentConfig">An <see cref="IEnvironmentConfig"/>.</param>
        /// <param name="innerHandler">The inner handler which is responsible for processing the HTTP response messages.</param>
        /// <exception cref="ArgumentNullException"><paramref name="deviceInfo"/> is <c>null</c> -or-
        /// <paramref name="appInfo"/> is <c>null</c> -or-
        /// <paramref name="environmentConfig"/> is <c>null</c>.</exception>
        internal PlatformAuthenticationDelegatingHandler(IDeviceInfo deviceInfo, IAppInfo appInfo,
            IEnvironmentConfig environmentConfig, HttpMessageHandler innerHandler)
            : base(innerHandler)
        {
            // innerHandler is not checked here; the base constructor receives it as given.
            if (deviceInfo == null)
                throw new ArgumentNullException(nameof(deviceInfo));
            if (appInfo == null)
                throw new ArgumentNullException(nameof(appInfo));
            if (environmentConfig == null)
                throw new ArgumentNullException(nameof(environmentConfig));

            _deviceInfo = deviceInfo;
            _appInfo = appInfo;
            _environmentConfig = environmentConfig;
        }

        /// <inheritdoc />
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
            CancellationToken cancellationToken)
        {
            // Headers.Add appends, so a request resent through this handler would carry each
            // header twice.
            request.Headers.Add("Ocp-Apim-Subscription-Key", _environmentConfig.PlatformConfig.ApiKey);
            // Platform name is lowercased, so an Android device sends "android".
            request.Headers.Add("X-FOCUS-APP", _deviceInfo.Platform.ToString().ToLowerInvariant());
            request.Headers.Add("X-FOCUS-APP-V", _appInfo.BuildString);

            // ConfigureAwait(false) avoids resuming on the UI context, since nothing after the
            // await needs it.
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
