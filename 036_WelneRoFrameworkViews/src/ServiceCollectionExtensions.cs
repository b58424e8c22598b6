/*
 * Configures the global FFImageLoading ImageService from a configuration produced by the
 * registered factory, replacing its download cache with a FrameworkDownloadCache built from that
 * configuration before initialization.
 */
using FFImageLoading;
using FFImageLoading.Cache;
using FlexiMvvm.DependencyInjection;
using System;

namespace WelneRo.Framework.Views
{
    public static partial class ServiceCollectionExtensions
    {
        public static void StartDefaultFFImageLoadingPlatformDependencies(this IServiceProvider serviceProvider)
        {
            if (serviceProvider is null)
            {
                throw new ArgumentNullException(nameof(serviceProvider));
            }

            var configuration = serviceProvider
                .GetRequiredService<IImageLoadingConfigurationFactory>()
                .Create();

            // Set before Initialize so that the service starts with this cache.
            configuration.DownloadCache = new FrameworkDownloadCache(configuration);
            ImageService.Instance.Initialize(configuration);
        }
    }
}
