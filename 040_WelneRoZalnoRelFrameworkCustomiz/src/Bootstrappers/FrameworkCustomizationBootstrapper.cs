/*
 * Registers and then starts this app's services on top of the framework bootstrapper. Register
 * takes the service collection from the config and runs one setup helper per feature area. Each
 * helper calls a framework RegisterDefault… or RegisterCustom… extension and mostly passes lambdas
 * that take the service provider and look up collaborators from it. Several areas (call to
 * actions, dynamic images, feature toggles, SSL pinning, suggested sell) get the same
 * IRemoteConfigReadOnlyStorage as their data source. Startup later takes the built provider and
 * starts version tracking, application info, push notifications, SSL pinning and session, in that
 * order.
 */
using System;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using WelneRo.Framework;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.ApiClient.Cheetah;
using WelneRo.Framework.AppStartup;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.DynamicImages;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.HealthCheck;
using WelneRo.Framework.Network;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SslPinning;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User;
using WelneRo.Framework.User.Profile;
using WelneRo.Framework.User.Session;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Framework.Customization.PushNotifications;
using WelneRo.ZalnoRel.Framework.Customization.RemoteConfig;
using WelneRo.ZalnoRel.Platform.Client.HealthCheck;
using WelneRo.ZalnoRel.Platform.Client.PushNotifications;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Presentation.ViewModels;
using Xamarin.Essentials.Implementation;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Framework.Customization.Bootstrappers
{
    public sealed class FrameworkCustomizationBootstrapper : BootstrapperBase
    {
        /// <summary>
        /// Application id handed to the default cache registration in SetupDependencies.
        /// </summary>
        private const string PridetecCacheApplicationId = "Pridetec";

        public override void Register(BootstrapperConfig config)
        {
            // The base registration runs before any of this class's own registrations.
            base.Register(config);

            IServiceCollection serviceCollection = config.GetServiceCollection();

            // The helpers run in a fixed order, and Analytics comes last.
            SetupDependencies(serviceCollection);
            SetupCallToActionsDependencies(serviceCollection);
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

        private void SetupDependencies(IServiceCollection serviceCollection)
        {
            // The cache gets the application id plus lambdas that resolve the encryptor and key
            // provider from the provider. IValueEncryptor is registered further down in this
            // method by RegisterDefaultValueEncryptorDependencies.
            serviceCollection.RegisterDefaultCacheDependencies(
                PridetecCacheApplicationId,
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.Encryption.IValueEncryptor>(),
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.Encryption.IEncryptionKeyProvider>());
            serviceCollection.RegisterDefaultConnectivityDependencies();
            serviceCollection.RegisterDefaultPreferencesDependencies();
            // Secure storage shares the same IValueEncryptor as the cache and also depends on
            // IVersionTracking, which is registered at the end of this method.
            serviceCollection.RegisterDefaultSecureStorageDependencies(
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.Encryption.IValueEncryptor>(),
                serviceProvider => serviceProvider.GetRequiredService<IVersionTracking>());
            serviceCollection.RegisterDefaultValueEncryptorDependencies();
            serviceCollection.RegisterDefaultVersionTrackingDependencies();
        }

        private void SetupCallToActionsDependencies(IServiceCollection serviceCollection)
        {
            // Call to actions read their data from the remote config read-only storage.
            serviceCollection.RegisterDefaultCallToActionsDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
        }

        private void SetupCoreDependencies(IServiceCollection serviceCollection)
        {
            // App startup is wired to health check, remote config and push notification startup,
            // each resolved from the provider when its lambda runs.
            serviceCollection.RegisterDefaultAppStartupDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IHealthCheckService>(),
                serviceProvider => serviceProvider.GetRequiredService<IRemoteConfigService>(),
                serviceProvider => serviceProvider.GetRequiredService<IPushNotificationsServiceStartup>());

            // The health check client is built by hand, with a new platform API exception mapper
            // created on each call of the lambda, plus the shared HTTP client provider and
            // connectivity.
            serviceCollection.RegisterDefaultHealthCheckDependencies(
                serviceProvider => new HealthCheckClient(
                    serviceProvider.GetRequiredService<IHttpClientProvider>(),
                    new WelneRo.Framework.ApiClient.Platform.CompositePlatformApiExceptionMapper(),
                    serviceProvider.GetRequiredService<IConnectivity>()));

            // Session registration gets the session info container and the short user profile
            // container.
            serviceCollection.RegisterDefaultSessionDependencies(
                serviceProvider => serviceProvider.GetRequiredService<ISessionInfoContainer>(),
                serviceProvider => serviceProvider.GetRequiredService<IUserShortProfileContainer>());
        }

        private void SetupDeepLinksDependencies(IServiceCollection serviceCollection)
        {
            // IPridetecDeepLinkHandler is the handler type supplied for deep links. Handling also
            // depends on the app startup service and the FlexiMvvm operation factory.
            serviceCollection.RegisterDefaultDeepLinksDependencies<IPridetecDeepLinkHandler>(
                serviceProvider => serviceProvider.GetRequiredService<IAppStartupService>(),
                serviceProvider => serviceProvider.GetRequiredService<FlexiMvvm.Operations.IOperationFactory>());
        }

        private void SetupDynamicImagesDependencies(IServiceCollection serviceCollection)
        {
            // Dynamic images take their data from remote config storage, as feature toggles below
            // do.
            serviceCollection.RegisterDefaultDynamicImagesDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
        }

        private void SetupFeatureTogglesDependencies(IServiceCollection serviceCollection)
        {
            serviceCollection.RegisterDefaultFeatureTogglesDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
        }

        private void SetupNetworkDependencies(IServiceCollection serviceCollection)
        {
            // Network registration gets new Xamarin.Essentials device and app info implementations
            // on each call, plus the environment config.
            serviceCollection.RegisterDefaultNetworkDependencies(
                serviceProvider => new DeviceInfoImplementation(),
                serviceProvider => new AppInfoImplementation(),
                serviceProvider => serviceProvider.GetRequiredService<IEnvironmentConfig>());
        }

        private void SetupOrderingDependencies(IServiceCollection serviceCollection)
        {
            // Ordering depends on the upsell picker interactor.
            serviceCollection.RegisterDefaultOrderingDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IUpsellPickerInteractor>());
        }

        private void SetupPushNotificationsDependencies(IServiceCollection serviceCollection)
        {
            // This is the only area registered with a custom rather than a default extension, and
            // the lambda builds the whole push notification graph itself. The token storage wraps
            // a SecureStorageImplementation created here, not one taken from the provider. The
            // repository combines two clients: one from the platform client's ProfileService, and
            // a Cheetah client built on the HTTP client provider, a new Cheetah exception mapper
            // and connectivity.
            serviceCollection.RegisterCustomPushNotificationsDependencies(serviceProvider =>
                new PushNotificationsService(
                    serviceProvider.GetRequiredService<ISessionService>(),
                    serviceProvider.GetRequiredService<IVersionTracking>(),
                    new PushNotificationsTokenStorageWrapper(
                        new PushNotificationTokenStorage(new SecureStorageImplementation()),
                        serviceProvider.GetRequiredService<IPushNotificationTokenFactory>()),
                    new PushNotificationsRepository(
                        new WelneRo.ZalnoRel.Platform.Client.PushNotifications.PushNotificationsClient(
                            serviceProvider.GetRequiredService<WelneRo.ZalnoRel.Platform.Client.Services.IPlatformClient>().ProfileService),
                        new WelneRo.Framework.ApiClient.Cheetah.PushNotifications.PushNotificationsClient(
                            serviceProvider.GetRequiredService<IHttpClientProvider>(),
                            new CompositeCheetahApiExceptionMapper(),
                            serviceProvider.GetRequiredService<IConnectivity>()))));
        }

        private void SetupRemoteConfigDependencies(IServiceCollection serviceCollection)
        {
            // Default remote config parameters come from a factory built on the environment
            // config.
            serviceCollection.RegisterDefaultRemoteConfigDependencies(serviceProvider =>
                new RemoteConfigDefaultParametersFactory(
                    serviceProvider.GetRequiredService<IEnvironmentConfig>()));
        }

        private void SetupSslPinningDependencies(IServiceCollection serviceCollection)
        {
            // SSL pinning reads from remote config storage.
            serviceCollection.RegisterDefaultSslPinningDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
        }

        private void SetupSuggestedSellDependencies(IServiceCollection serviceCollection)
        {
            // Suggested sell also reads from remote config storage.
            serviceCollection.RegisterDefaultSuggestedSellDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IRemoteConfigReadOnlyStorage>());
        }

        private void SetupUserTrackingDependencies(IServiceCollection serviceCollection)
        {
            // User tracking registration takes no collaborators.
            serviceCollection.RegisterDefaultUserTrackingDependencies();
        }

        private void SetupViewsDependencies(IServiceCollection serviceCollection)
        {
            // Empty state views need no collaborators, unlike the other view registrations below.
            serviceCollection.RegisterDefaultEmptyStateDependencies();
            // The date/time picker is driven through the framework navigation service.
            serviceCollection.RegisterDefaultDateTimePickerDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<WelneRo.Framework.Navigation.IFrameworkNavigationService>());
            // Image loading uses the shared HTTP client provider and the environment config.
            serviceCollection.RegisterDefaultFFImageLoadingDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IHttpClientProvider>(),
                serviceProvider => serviceProvider.GetRequiredService<IEnvironmentConfig>());
            // The maintenance view depends on health check, navigation and the FlexiMvvm operation
            // factory.
            serviceCollection.RegisterDefaultMaintenanceDependencies(
                serviceProvider => serviceProvider.GetRequiredService<IHealthCheckService>(),
                serviceProvider => serviceProvider.GetRequiredService<WelneRo.Framework.Navigation.IFrameworkNavigationService>(),
                serviceProvider => serviceProvider.GetRequiredService<FlexiMvvm.Operations.IOperationFactory>());
        }

        private void SetupAnalyticsDependencies(IServiceCollection serviceCollection)
        {
            // Analytics depends on IPreferences, which SetupDependencies registers through
            // RegisterDefaultPreferencesDependencies.
            serviceCollection.RegisterDefaultAnalyticsDependencies(serviceProvider =>
                serviceProvider.GetRequiredService<IPreferences>());
        }

        /// <summary>
        /// Runs after registration and works on the built service provider rather than the
        /// collection.
        /// </summary>
        public override void Startup(BootstrapperConfig config)
        {
            // Base startup runs before this class starts its own services.
            base.Startup(config);

            IServiceProvider serviceProvider = config.GetServiceProvider();

            // Common services start first, so version tracking and application info are set up
            // before push notifications, SSL pinning and session start.
            StartCommonDependencies(serviceProvider);
            StartPushNotificationDependencies(serviceProvider);
            StartSslPinningDependencies(serviceProvider);
            StartSessionDependencies(serviceProvider);
        }

        private void StartCommonDependencies(IServiceProvider serviceProvider)
        {
            // Version tracking starts before WelneRoApplicationInfo is initialized.
            serviceProvider.StartDefaultVersionTrackingDependencies();

            // Fills the shared WelneRoApplicationInfo singleton from the environment config
            // resolved from the provider.
            WelneRoApplicationInfo.Instance.Initialize(
                serviceProvider.GetRequiredService<IEnvironmentConfig>());
        }

        private void StartPushNotificationDependencies(IServiceProvider serviceProvider)
        {
            // Starts push notification services through the framework's default startup extension.
            serviceProvider.StartDefaultPushNotificationsDependencies();
        }

        private void StartSslPinningDependencies(IServiceProvider serviceProvider)
        {
            // Starts SSL pinning, whose registration reads from remote config storage.
            serviceProvider.StartSslPinningDependencies();
        }

        private void StartSessionDependencies(IServiceProvider serviceProvider)
        {
            // Session startup runs last.
            serviceProvider.StartSessionDependencies();
        }
    }
}
