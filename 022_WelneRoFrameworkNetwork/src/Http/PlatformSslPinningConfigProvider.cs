using System;
using FlexiMvvm;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.SslPinning;

namespace WelneRo.Framework.Network.Http
{
    /// <summary>
    /// Implementation of <see cref="ISslPinningConfigProvider"/> that provides Ssl
    /// pinning config for platform.
    /// </summary>
    public sealed class PlatformSslPinningConfigProvider : ISslPinningConfigProvider
    {
        private readonly ISslPinningService _sslPinningService;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sslPinningService">Ssl pinning service.</param>
        /// <exception cref="ArgumentNullException"><paramref name="sslPinningService"/> is <c>null</c>.</exception>
        public PlatformSslPinningConfigProvider(ISslPinningService sslPinningService)
        {
            if (sslPinningService == null)
                throw new ArgumentNullException(nameof(sslPinningService));
            
            _sslPinningService = sslPinningService;
        }

        /// <inheritdoc />
        public SslPinningConfig GetConfig() => _sslPinningService.PlatformSslPinningConfig;
    }
}
