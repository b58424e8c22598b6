/*
 * Registers this app's choices for the framework modules at Register time, then starts two of them
 * at Startup time. Each RegisterDefault call receives factories that take the service provider.
 * Through those factories a module either pulls another registered service, such as remote config
 * storage, the platform client or version tracking, or gets a new platform implementation. Startup
 * runs on the built provider and starts only version tracking and push notifications.
 */
using System;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using WelneRo.Framework;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.ApiClient.Cheetah;
using WelneRo.Framework.ApiClient.Platform;
using WelneRo.Framework.AppStartup;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.HealthCheck;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.PushNotifications;
using FlexiMvvm.Operations;
using WelneRo.Mitenex.Platform.Client.HealthCheck;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Network;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SslPinning;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Droid.RemoteConfig;
using Xamarin.Essentials.Implementation;

namespace WelneRo.Mitenex.Droid.Bootstrappers
{
    public sealed class FrameworkCustomizationBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            // The base registrations come first, and the calls below add to the same service
            // collection.
            base.Register(config);

            var serviceCollection = config.GetServiceCollection();

            // The encryptor and version tracking requested here are registered by the two calls
            // that follow, and are resolved when the factories run.
            serviceCollection.RegisterDefaultSecureStorageDependencies(
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.Encryption.IValueEncryptor>(),
                serviceProvider => serviceProvider.GetRequiredService<Xamarin.Essentials.Interfaces.IVersionTracking>());
            serviceCollection.RegisterDefaultValueEncryptorDependencies();
            serviceCollection.RegisterDefaultVersionTrackingDependencies();

            // Session support is built from the session info and short profile containers resolved
            // from the provider.
            serviceCollection.RegisterDefaultSessionDependencies(
                serviceProvider => serviceProvider.GetRequiredService<ISessionInfoContainer>(),
                serviceProvider => serviceProvider.GetRequiredService<IUserShortProfileContainer>());

            // App startup is given the health check, remote config and push notifications startup
            // services.
            serviceCollection.RegisterDefaultAppStartupDependencies(
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.HealthCheck.IHealthCheckService>(),
                serviceProvider => serviceProvider.GetRequiredService<IRemoteConfigService>(),
                serviceProvider => serviceProvider.GetRequiredService<IPushNotificationsServiceStartup>());

            // Each run of this factory builds a health check client with a new exception mapper
            // and connectivity implementation; only the HTTP client provider comes from the
            // container.
            serviceCollection.RegisterDefaultHealthCheckDependencies(serviceProvider =>
                 new HealthCheckClient(serviceProvider.GetRequiredService<IHttpClientProvider>(),
                 new CompositePlatformApiExceptionMapper(),
                 new ConnectivityImplementation()));

            // IDeepLinkHandler is the handler type passed to the module, together with the app
            // startup service and the operation factory.
            serviceCollection.RegisterDefaultDeepLinksDependencies<IDeepLinkHandler>(
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.AppStartup.IAppStartupService>(),
                serviceProvider => serviceProvider.GetRequiredService<IOperationFactory>());

            // Push notifications get two clients: one built on the platform service taken from
            // IPlatformClient, and one built over HTTP with the Cheetah exception mapper. Its
            // secure storage is a new SecureStorageImplementation created here rather than
            // resolved from the container.
            serviceCollection.RegisterDefaultPushNotificationsDependencies(
                serviceProvider => new WelneRo.Mitenex.Platform.Client.PushNotifications.PushNotificationsClient(
                    serviceProvider.GetRequiredService<WelneRo.Mitenex.Platform.Client.Services.IPlatformClient>().PlatformService),
                serviceProvider => new WelneRo.Framework.ApiClient.Cheetah.PushNotifications.PushNotificationsClient(
                    serviceProvider.GetRequiredService<IHttpClientProvider>(),
                    new CompositeCheetahApiExceptionMapper(),
                    new ConnectivityImplementation()),
                serviceProvider => serviceProvider.GetRequiredService<ISessionService>(),
                serviceProvider => new SecureStorageImplementation(),
                serviceProvider => serviceProvider.GetRequiredService<Xamarin.Essentials.Interfaces.IVersionTracking>());

            // Device and app info are new Xamarin.Essentials implementations; the environment
            // config is resolved from the provider.
            serviceCollection.RegisterDefaultNetworkDependencies(
                serviceProvider => new DeviceInfoImplementation(),
                serviceProvider => new AppInfoImplementation(),
                serviceProvider => serviceProvider.GetRequiredService<IEnvironmentConfig>());

            // Remote config gets its default parameter values from this app's factory.
            serviceCollection.RegisterDefaultRemoteConfigDependencies(
                serviceProvider => new RemoteConfigDefaultParametersFactory());

            // Dynamic images, feature toggles, SSL pinning and suggested sell all read the same
            // read-only remote config storage.
            serviceCollection.RegisterDefaultDynamicImagesDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
            serviceCollection.RegisterDefaultFeatureTogglesDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
            serviceCollection.RegisterDefaultSslPinningDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
            serviceCollection.RegisterDefaultSuggestedSellDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());

            serviceCollection.RegisterDefaultUserTrackingDependencies();

            // Ordering uses the upsell picker interactor resolved from the provider.
            serviceCollection.RegisterDefaultOrderingDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IUpsellPickerInteractor>());

            // Analytics is given the Xamarin.Essentials preferences service resolved from the
            // provider.
            serviceCollection.RegisterDefaultAnalyticsDependencies(
                serviceProvider => serviceProvider.GetRequiredService<Xamarin.Essentials.Interfaces.IPreferences>());
        }

        public override void Startup(BootstrapperConfig config)
        {
            // Base startup runs before the two module starts below.
            base.Startup(config);

            var serviceProvider = config.GetServiceProvider();

            // Both starts run against the provider built from the registrations above.
            serviceProvider.StartDefaultVersionTrackingDependencies();
            serviceProvider.StartDefaultPushNotificationsDependencies();
        }
    }
}
