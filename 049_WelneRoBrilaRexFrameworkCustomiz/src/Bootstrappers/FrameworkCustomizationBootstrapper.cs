/*
 * Wires this app's choice of framework services into the dependency-injection container, then
 * starts several of them. Register gets the service collection from the bootstrapper config and
 * passes it through a fixed series of Setup methods. Each Setup method calls one framework
 * registration extension and hands it factory lambdas. Each lambda takes the service provider and
 * either resolves another registered service from it or constructs a concrete implementation.
 * Links between modules, such as remote config storage, health check and the HTTP client provider,
 * are therefore expressed as lookups. Startup later takes the service provider from the same
 * config and runs four start steps against it.
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Operations;
using WelneRo.Framework;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.AppStartup;
using WelneRo.Framework.ApiClient.Cheetah;
using WelneRo.Framework.ApiClient.Platform;
using WelneRo.Framework.ApiClient.Platform.HealthCheck;
using WelneRo.Framework.ApiClient.Platform.PushNotifications;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.HealthCheck;
using WelneRo.Framework.Network;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SslPinning;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.User.Session;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Framework.Customization.RemoteConfig;
using WelneRo.BrilaRex.Platform.Client.HealthCheck;
using WelneRo.BrilaRex.Platform.Client.PushNotifications;
using WelneRo.BrilaRex.Platform.Client.Services;
using System;
using Xamarin.Essentials.Implementation;

namespace WelneRo.BrilaRex.Framework.Customization.Bootstrappers
{
    /// <summary>
    /// Overrides both phases of BootstrapperBase: Register adds to the service collection, and
    /// Startup acts on the service provider.
    /// </summary>
    public sealed class FrameworkCustomizationBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            // The base class's registrations are made first, before any of this app's
            // registrations are added.
            base.Register(config);

            // Every Setup method below receives this single collection instance.
            var serviceCollection = config.GetServiceCollection();

            SetupDependencies(serviceCollection);

            SetupCoreDependencies(serviceCollection);

            SetupDeepLinksDependencies(serviceCollection);

            SetupDynamicImagesDependencies(serviceCollection);

            SetupFeatureTogglesDependencies(serviceCollection);

            SetupNetworkDependencies(serviceCollection);

            SetupOrderingDependencies(serviceCollection);

            SetupPushNotificationsDependencies(serviceCollection);

            SetupRemoteConfigDependencies(serviceCollection);

            SetupSslPinningDependencies(serviceCollection);

            SetupSuggestedSellDependencies(serviceCollection);

            SetupUserTrackingDependencies(serviceCollection);

            SetupViewsDependencies(serviceCollection);

            SetupAnalyticsDependencies(serviceCollection);
        }

        /// <summary>
        /// Registers secure storage, the value encryptor and version tracking.
        /// </summary>
        private void SetupDependencies(IServiceCollection serviceCollection)
        {
            // Secure storage is given lookups for the value encryptor and version tracking, which
            // the next two calls register. The lambdas fetch them only when they are invoked with
            // a provider.
            serviceCollection.RegisterDefaultSecureStorageDependencies(
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.Encryption.IValueEncryptor>(),
                serviceProvider => serviceProvider.GetRequiredService<Xamarin.Essentials.Interfaces.IVersionTracking>());

            serviceCollection.RegisterDefaultValueEncryptorDependencies();

            serviceCollection.RegisterDefaultVersionTrackingDependencies();
        }

        private void SetupCoreDependencies(IServiceCollection serviceCollection)
        {
            // App startup depends on health check, remote config and push-notification startup,
            // all resolved from the provider. Health check is registered just below, and the other
            // two are registered by later Setup methods.
            serviceCollection.RegisterDefaultAppStartupDependencies(
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.HealthCheck.IHealthCheckService>(),
                serviceProvider => serviceProvider.GetRequiredService<IRemoteConfigService>(),
                serviceProvider => serviceProvider.GetRequiredService<IPushNotificationsServiceStartup>());

            // The health check client shares the container's HTTP client provider. It gets a new
            // platform API exception mapper and a new connectivity implementation each time this
            // factory runs.
            serviceCollection.RegisterDefaultHealthCheckDependencies(serviceProvider =>
                 new HealthCheckClient(serviceProvider.GetRequiredService<IHttpClientProvider>(),
                 new CompositePlatformApiExceptionMapper(),
                 new ConnectivityImplementation()));

            // Session services receive the session-info and short-profile containers by lookup.
            serviceCollection.RegisterDefaultSessionDependencies(
                serviceProvider => serviceProvider.GetRequiredService<ISessionInfoContainer>(),
                serviceProvider => serviceProvider.GetRequiredService<IUserShortProfileContainer>());
        }

        private void SetupDeepLinksDependencies(IServiceCollection serviceCollection)
        {
            // Deep links are registered with IDeepLinkHandler as the type argument and are given
            // app startup and the operation factory from the provider.
            serviceCollection.RegisterDefaultDeepLinksDependencies<IDeepLinkHandler>(
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.AppStartup.IAppStartupService>(),
                serviceProvider => serviceProvider.GetRequiredService<IOperationFactory>());
        }

        private void SetupDynamicImagesDependencies(IServiceCollection serviceCollection)
        {
            // Dynamic images, feature toggles, SSL pinning and suggested sell are each handed the
            // same read-only remote config storage lookup.
            serviceCollection.RegisterDefaultDynamicImagesDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
        }

        private void SetupFeatureTogglesDependencies(IServiceCollection serviceCollection)
        {
            serviceCollection.RegisterDefaultFeatureTogglesDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
        }

        private void SetupNetworkDependencies(IServiceCollection serviceCollection)
        {
            // Device info and app info are Xamarin.Essentials implementations, created new on each
            // factory call. Environment config comes from the container.
            serviceCollection.RegisterDefaultNetworkDependencies(
                serviceProvider => new DeviceInfoImplementation(),
                serviceProvider => new AppInfoImplementation(),
                serviceProvider => serviceProvider.GetRequiredService<IEnvironmentConfig>());
        }

        private void SetupOrderingDependencies(IServiceCollection serviceCollection)
        {
            // Ordering is given the upsell picker interactor from the provider.
            serviceCollection.RegisterDefaultOrderingDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IUpsellPickerInteractor>());
        }

        private void SetupPushNotificationsDependencies(IServiceCollection serviceCollection)
        {
            // Push notifications get two separate clients. One is built on the PlatformService
            // exposed by IPlatformClient. The other is a Cheetah API client built on the shared
            // HTTP client provider, with a Cheetah-specific exception mapper. The remaining
            // factories supply the session service, a new secure storage implementation and
            // version tracking.
            serviceCollection.RegisterDefaultPushNotificationsDependencies(
                serviceProvider => new WelneRo.BrilaRex.Platform.Client.PushNotifications.PushNotificationsClient(
                    serviceProvider.GetRequiredService<IPlatformClient>().PlatformService),
                serviceProvider => new WelneRo.Framework.ApiClient.Cheetah.PushNotifications.PushNotificationsClient(
                    serviceProvider.GetRequiredService<IHttpClientProvider>(),
                    new CompositeCheetahApiExceptionMapper(),
                    new ConnectivityImplementation()),
                serviceProvider => serviceProvider.GetRequiredService<ISessionService>(),
                serviceProvider => new SecureStorageImplementation(),
                serviceProvider => serviceProvider.GetRequiredService<Xamarin.Essentials.Interfaces.IVersionTracking>());
        }

        private void SetupRemoteConfigDependencies(IServiceCollection serviceCollection)
        {
            // Remote config defaults come from RemoteConfigDefaultParametersFactory, which reads
            // SSL pinning values from the environment config resolved here.
            serviceCollection.RegisterDefaultRemoteConfigDependencies(
                serviceProvider => new RemoteConfigDefaultParametersFactory(
                    serviceProvider.GetRequiredService<IEnvironmentConfig>()));
        }

        private void SetupSslPinningDependencies(IServiceCollection serviceCollection)
        {
            serviceCollection.RegisterDefaultSslPinningDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
        }

        private void SetupSuggestedSellDependencies(IServiceCollection serviceCollection)
        {
            serviceCollection.RegisterDefaultSuggestedSellDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
        }

        private void SetupUserTrackingDependencies(IServiceCollection serviceCollection)
        {
            // User tracking is registered without any factories supplied by this app.
            serviceCollection.RegisterDefaultUserTrackingDependencies();
        }

        private void SetupViewsDependencies(IServiceCollection serviceCollection)
        {
            // The empty-state registration takes no factories. The image loader that follows uses
            // the shared HTTP client provider and the environment config.
            serviceCollection.RegisterDefaultEmptyStateDependencies();

            serviceCollection.RegisterDefaultFFImageLoadingDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IHttpClientProvider>(),
                serviceProvider => serviceProvider.GetRequiredService<IEnvironmentConfig>());

            // Maintenance handling resolves health check, framework navigation and the operation
            // factory.
            serviceCollection.RegisterDefaultMaintenanceDependencies(
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.HealthCheck.IHealthCheckService>(),
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.Navigation.IFrameworkNavigationService>(),
                serviceProvider => serviceProvider.GetRequiredService<IOperationFactory>());
        }

        private void SetupAnalyticsDependencies(IServiceCollection serviceCollection)
        {
            // Analytics is given Xamarin.Essentials preferences from the container.
            serviceCollection.RegisterDefaultAnalyticsDependencies(
                serviceProvider => serviceProvider.GetRequiredService<Xamarin.Essentials.Interfaces.IPreferences>());
        }

        /// <summary>
        /// Works on the service provider rather than the collection, so it relies on what Register
        /// added. It starts version tracking, push notifications, SSL pinning and session services,
        /// in that order.
        /// </summary>
        public override void Startup(BootstrapperConfig config)
        {
            // The base startup runs before any of this app's start steps.
            base.Startup(config);

            // The same provider instance is passed to each of the four start steps below.
            var serviceProvider = config.GetServiceProvider();

            StartCommonDependencies(serviceProvider);

            StartPushNotificationDependencies(serviceProvider);

            StartSslPinningDependencies(serviceProvider);

            StartSessionDependencies(serviceProvider);
        }

        private void StartCommonDependencies(IServiceProvider serviceProvider)
        {
            serviceProvider.StartDefaultVersionTrackingDependencies();
        }

        private void StartPushNotificationDependencies(IServiceProvider serviceProvider)
        {
            serviceProvider.StartDefaultPushNotificationsDependencies();
        }

        private void StartSslPinningDependencies(IServiceProvider serviceProvider)
        {
            serviceProvider.StartSslPinningDependencies();
        }

        private void StartSessionDependencies(IServiceProvider serviceProvider)
        {
            serviceProvider.StartSessionDependencies();
        }
    }
}
