/*
 * Puts the Android platform services into dependency injection and then starts the ones that need
 * it. Register hands the service collection to each area's default platform registration, passing
 * factories so that services such as SSL pinning and user tracking are resolved from the provider
 * only when needed. Startup reads from both the service provider and the simple IoC container: it
 * switches analytics on or off from the environment config and, when on, initializes it and
 * attaches Firebase, Kochava and Application Insights sinks, then starts the image loading
 * platform services.
 */
using System;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.SslPinning;
using WelneRo.Framework.User;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.BrilaRex.Framework.Customization.PushNotifications;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Network;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.RemoteConfig;
using Xamarin.Essentials.Implementation;
using Microsoft.ApplicationInsights.Extensibility;
using Xamarin.Essentials.Interfaces;
using WelneRo.Framework.Views;
using WelneRo.Framework.Analytics.Kochava;
using WelneRo.Framework.FeatureToggles;

namespace WelneRo.BrilaRex.Framework.Customization.Bootstrappers
{
    public sealed class FrameworkCustomizationPlatformBootstrapper : BootstrapperBase
    {
        public override void Register(BootstrapperConfig config)
        {
            base.Register(config);

            IServiceCollection serviceCollection =
                config.GetServiceCollection();

            SetupPlatformDependencies(serviceCollection);
            SetupCallToActionsPlatformDependencies(serviceCollection);
            SetupDeepLinksPlatformDependencies(serviceCollection);
            SetupNetworkPlatformDependencies(serviceCollection);
            SetupOrderingPlatformDependencies(serviceCollection);
            SetupPushNotificationsPlatformDependencies(serviceCollection);
            SetupRemoteConfigPlatformDependencies(serviceCollection);
            SetupUserTrackingPlatformDependencies(serviceCollection);
        }

        private void SetupPlatformDependencies(IServiceCollection serviceCollection)
        {
            serviceCollection.RegisterDefaultActivityProviderPlatformDependencies();
        }

        private void SetupCallToActionsPlatformDependencies(IServiceCollection serviceCollection)
        {
            serviceCollection.RegisterDefaultCallToActionsPlatformDependencies();
        }

        private void SetupDeepLinksPlatformDependencies(IServiceCollection serviceCollection)
        {
            serviceCollection.RegisterDefaultDeepLinksPlatformDependencies();
        }

        private void SetupNetworkPlatformDependencies(IServiceCollection serviceCollection)
        {
            // A factory is passed rather than an instance, so ISslPinningService must be
            // registered for this resolution to succeed when the network services are built.
            serviceCollection.RegisterDefaultNetworkPlatformDependencies(serviceProvider => serviceProvider.GetRequiredService<ISslPinningService>());
        }

        private void SetupOrderingPlatformDependencies(IServiceCollection serviceCollection)
        {
            serviceCollection.RegisterDefaultOrderingPlatformDependencies();
        }

        private void SetupPushNotificationsPlatformDependencies(IServiceCollection serviceCollection)
        {
            // Push notifications get this brand's NotificationFactory for channel and icon details
            // and the Xamarin.Essentials secure storage implementation; each factory builds a new
            // instance when called.
            serviceCollection.RegisterDefaultPushNotificationsPlatformDependencies
            (
                serviceProvider => new NotificationFactory(),
                serviceProvider => new SecureStorageImplementation()
            );
        }

        private void SetupRemoteConfigPlatformDependencies(IServiceCollection serviceCollection)
        {
            serviceCollection.RegisterDefaultRemoteConfigPlatformDependencies();
        }

        private void SetupUserTrackingPlatformDependencies(IServiceCollection serviceCollection)
        {
            // As with networking, IUserTrackingService is resolved through the provider when
            // requested, not at registration.
            serviceCollection.RegisterDefaultUserTrackingPlatformDependencies(serviceProvider => serviceProvider.GetRequiredService<IUserTrackingService>());
        }

        public override void Startup(BootstrapperConfig config)
        {
            base.Startup(config);

            var serviceProvider = 
                config.GetServiceProvider();

            // Analytics draws some dependencies from the service provider and others from the
            // simple IoC container, so both must hold their registrations by now.
            SetupAnalytics(serviceProvider, config.GetSimpleIoc());
            StartViewsPlatformDependencies(serviceProvider);
        }

        private void SetupAnalytics(IServiceProvider serviceProvider, ISimpleIoc simpleIoc)
        {
            var environmentConfig = 
                serviceProvider.GetRequiredService<IEnvironmentConfig>();

            // SetEnabled has to come before the AnalyticsEnabled check; with analytics off in the
            // environment config, nothing below is initialized and no sink is attached.
            AppAnalytics.Instance.SetEnabled(environmentConfig.EnableAnalytics);
            
            if (AppAnalytics.Instance.AnalyticsEnabled)
            {
                // Initialize receives its services and the brand before any sink is added.
                AppAnalytics.Instance.Initialize(serviceProvider.GetRequiredService<IUserTrackingService>(),
                    simpleIoc.GetRequiredService<IProductCategoryNameProvider>(),
                    serviceProvider.GetRequiredService<WelneRo.Framework.Analytics.Session.IAnalyticsSessionProvider>(),
                    simpleIoc.GetRequiredService<ISuggestedSellTestGroupProvider>(),
                    simpleIoc.GetRequiredService<IFeatureTogglesService>(),
                    WelneRo.Framework.Brand.BrilaRex);
                
                // For this brand the suggested-sell tag is switched on and remote config
                // assignment is switched off.
                AppAnalytics.Instance.SetSuggestedSellTagEnabled(true);
                AppAnalytics.Instance.SetAssignRemoteConfigEnabled(false);
                AppAnalytics.Instance.AddFirebaseAnalytics(new FirebaseAnalyticsAdapter(simpleIoc.GetRequiredService<IActivityProvider>()),
                    new FirebaseAnalyticsEventParamsFactory());
                AppAnalytics.Instance.AddKochavaAnalytics(new KochavaTrackerEventFactory());
                AppAnalytics.Instance.AddAppInsightsAnalytics(new AppInsightsAnalytics(GetAppInsightsConfig(environmentConfig)),
                    new AppInsightsEventParamsFactory());
            }
        }

        private TelemetryConfiguration GetAppInsightsConfig(IEnvironmentConfig environmentConfig)
        {
            // The instrumentation key comes from the environment config's
            // ApplicationInsightsConfig, which must be non-null whenever analytics is enabled.
            return new TelemetryConfiguration(environmentConfig.ApplicationInsightsConfig.InstrumentationKey);
        }

        private void StartViewsPlatformDependencies(IServiceProvider serviceProvider)
        {
            // Starts the image loading library's platform services from the built provider, as the
            // last step of Startup.
            serviceProvider.StartDefaultFFImageLoadingPlatformDependencies();
        }
    }
}
