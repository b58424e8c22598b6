/*
 * Registers the app startup service as a singleton whose factory builds AppStartupService from the
 * health check, remote config and push notification startup services. The factory checks each
 * service it receives with NotNull.
 */
using System;
using FlexiMvvm;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework.HealthCheck;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.AppStartup
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers the default <see cref="IAppStartupService"/> over the supplied health check,
        /// remote config and push notification startup services, as a single instance.
        /// </summary>
        public static void RegisterDefaultAppStartupDependencies(
            this IServiceCollection serviceCollection,
            Func<IServiceProvider, IHealthCheckService> healthCheckServiceProvider,
            Func<IServiceProvider, IRemoteConfigService> remoteConfigServiceProvider,
            Func<IServiceProvider, IPushNotificationsServiceStartup> pushNotificationsServiceStartupProvider)
        {
            if (serviceCollection is null)
            {
                throw new ArgumentNullException(nameof(serviceCollection));
            }

            // With Reuse.Singleton the factory runs once, on first resolve, and later resolves
            // return that same instance, so the three providers are called only once.
            serviceCollection.Add<IAppStartupService>(
                serviceProvider => new AppStartupService(
                    healthCheckServiceProvider(serviceProvider).NotNull(),
                    remoteConfigServiceProvider(serviceProvider).NotNull(),
                    pushNotificationsServiceStartupProvider(serviceProvider).NotNull()),
                Reuse.Singleton);
        }
    }
}
