using System;
using FFImageLoading.Config;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Network.Http;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Represents a factory that creates a <see cref="FFImageLoading"/>
    /// configuration.
    /// </summary>
    public sealed class ImageLoadingConfigurationFactory : IImageLoadingConfigurationFactory
    {
        private readonly IHttpClientProvider _httpClientProvider;
        private readonly IEnvironmentConfig _environmentConfig;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageLoadingConfigurationFactory"/> class.
        /// </summary>
        /// <param name="httpClientProvider">The HTTP client provider.</param>
        /// <param name="environmentConfig">The environment configuration.</param>
        public ImageLoadingConfigurationFactory(
            IHttpClientProvider httpClientProvider,
            IEnvironmentConfig environmentConfig)
        {
            _httpClientProvider = httpClientProvider
                ?? throw new ArgumentNullException(nameof(httpClientProvider));

            _environmentConfig = environmentConfig
                ?? throw new ArgumentNullException(nameof(environmentConfig));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="FFImageLoading.Config.Configuration"/> class.
        /// </summary>
        public FFImageLoading.Config.Configuration Create()
        {
            // Read once so all four verbose flags always match.
            bool enableVerboseLogging = _environmentConfig.EnableVerboseLogging();

            // Timeouts are in seconds, fade duration in milliseconds; the HTTP client comes from
            // the provider dedicated to images.
            return new FFImageLoading.Config.Configuration
            {
                HttpClient = _httpClientProvider.GetForImages(),
                HttpHeadersTimeout = 15,
                HttpReadTimeout = 30,
                FadeAnimationEnabled = true,
                FadeAnimationDuration = 150,
                VerboseLogging = enableVerboseLogging,
                VerboseLoadingCancelledLogging = enableVerboseLogging,
                VerboseMemoryCacheLogging = enableVerboseLogging,
                VerbosePerformanceLogging = enableVerboseLogging
            };
        }
    }
}
