/*
 * Runs the Android app's startup sequence. Register creates one environment config and uses it to
 * set up crash reporting, logging, UI plugins and third-party SDKs, then registers the child
 * bootstrappers. Startup starts those children and then attaches the analytics trackers, which
 * need services resolved from the container. The environment config is kept in a field between the
 * two calls, so Register must run before Startup. Environment flags decide what starts: UI test
 * runs skip App Center and Britefen, and trackers are added only when analytics is enabled.
 */
using System;
using Android.App;
using LandaTra.Android;
using FlexiMvvm;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.Configuration;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User;
using WelneRo.ZalnoRel.Application.Bootstrappers;
using WelneRo.ZalnoRel.Common.Bootstrappers;
using WelneRo.ZalnoRel.Droid.Configuration;
using WelneRo.ZalnoRel.Droid.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Framework.Customization.Bootstrappers;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;
using WelneRo.ZalnoRel.Infrastructure.Bootstrappers;
using WelneRo.ZalnoRel.Infrastructure.Logs;
using WelneRo.ZalnoRel.Infrastructure.Logs.ApplicationInsights;
using WelneRo.ZalnoRel.Presentation.Bootstrappers;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using Microsoft.Extensions.Logging;
using Kochava;
using Plugin.CurrentActivity;
using Android.Gms.TagManager;
using Serilog;

namespace WelneRo.ZalnoRel.Droid.Bootstrappers
{
    /// <summary>
    /// Does its own platform setup around one composite of child bootstrappers. The composite is
    /// built once in the constructor and reused by both Register and Startup.
    /// </summary>
    public sealed class EntryBootstrapper : BootstrapperBase, IEntryBootstrapper
    {
        private readonly IBootstrapper _childrenBootstrappers;

        /// <summary>
        /// Set in Register and read in Startup. If Startup ran first, the analytics setup would
        /// receive null.
        /// </summary>
        private IEnvironmentConfig _environmentConfig;

        public EntryBootstrapper()
        {
            _childrenBootstrappers = CreateChildrenBootstrappers();
        }

        /// <summary>
        /// Config first (everything after reads it), then crash reporting and logging, so the
        /// child bootstrappers' output is logged; the children register last.
        /// </summary>
        public override void Register(BootstrapperConfig config)
        {
            // The context is cast to Application because the plugin, Tag Manager and Britefen
            // setup take the application object.
            var application = (Android.App.Application)Android.App.Application.Context;
            var serviceCollection = config.GetServiceCollection();

            // One config instance serves every step below and is also kept in the field for
            // Startup.
            _environmentConfig = CreateEnvironmentConfig();
            SetupEnvironmentConfig(_environmentConfig, serviceCollection);
            SetupAppCenter(_environmentConfig);
            SetupLogging(_environmentConfig, serviceCollection);
            SetupPlugins(application);
            SetupFlexiMvvm();
            SetupGoogleTagManager(application);
            SetupBritefen(_environmentConfig, application);

            _childrenBootstrappers.Register(config);
        }

        /// <summary>
        /// The analytics trackers resolve IUserTrackingService, so they come after the children
        /// have started.
        /// </summary>
        public override void Startup(BootstrapperConfig config)
        {
            _childrenBootstrappers.Startup(config);

            var serviceProvider = config.GetSimpleIoc();
            SetupFirebaseAnalytics(serviceProvider, _environmentConfig);
            SetupKochavaAnalytics(serviceProvider, _environmentConfig);
        }

        /// <summary>
        /// Returns a new EnvironmentConfig on each call. Only the instance that Register stores is
        /// registered in the container.
        /// </summary>
        public IEnvironmentConfig CreateEnvironmentConfig()
        {
            return new EnvironmentConfig();
        }

        private void SetupEnvironmentConfig(IEnvironmentConfig environmentConfig, IServiceCollection serviceCollection)
        {
            // The factory returns the instance built in Register, and with singleton reuse every
            // resolution of IEnvironmentConfig yields that same object.
            serviceCollection.Add(
                serviceProvider =>
                {
                    return environmentConfig;
                },
                Reuse.Singleton);
        }

        private void SetupAppCenter(IEnvironmentConfig environmentConfig)
        {
            // UI test runs skip App Center entirely. Every other environment starts its Analytics
            // and Crashes modules with the configured secret.
            if (environmentConfig.CurrentEnvironment != CurrentEnvironment.UiTests)
            {
                AppCenter.Start(
                    environmentConfig.AppCenterConfig.Secret,
                    typeof(Microsoft.AppCenter.Analytics.Analytics),
                    typeof(Crashes));

                // Both toggles follow the config flags and are not awaited, so they may finish
                // after Register has moved on.
                Crashes.SetEnabledAsync(environmentConfig.EnableCrashReporting).FireAndForget();
                Microsoft.AppCenter.Analytics.Analytics.SetEnabledAsync(environmentConfig.EnableAnalytics).FireAndForget();
            }
        }

        private void SetupLogging(IEnvironmentConfig environmentConfig, IServiceCollection serviceCollection)
        {
            // One telemetry client, built with the configured instrumentation key, is shared by
            // all three logger setups.
            var telemetryClient =
                new TelemetryClient(
                    new TelemetryConfiguration(
                        environmentConfig.ApplicationInsightsConfig.InstrumentationKey));

            // Prod logs Warning and above to Application Insights only. UI tests log every level
            // to the Android log, the debug output and Application Insights. Other environments
            // log every level to the Android log and Application Insights.
            if (environmentConfig.CurrentEnvironment == CurrentEnvironment.Prod)
            {
                Serilog.Log.Logger = new Serilog.LoggerConfiguration()
                    .Enrich.FromLogContext()
                    .MinimumLevel.Warning()
                    .WriteTo.ApplicationInsights(telemetryClient, new WithContextTraceTelemetryConverter())
                    .CreateLogger();
            }
            else if (environmentConfig.CurrentEnvironment == CurrentEnvironment.UiTests)
            {
                Serilog.Log.Logger = new Serilog.LoggerConfiguration()
                    .Enrich.FromLogContext()
                    .MinimumLevel.Verbose()
                    .WriteTo.AndroidLog()
                    .WriteTo.Debug()
                    .WriteTo.ApplicationInsights(telemetryClient, new WithContextTraceTelemetryConverter())
                    .CreateLogger();
            }
            else
            {
                Serilog.Log.Logger = new Serilog.LoggerConfiguration()
                    .Enrich.FromLogContext()
                    .MinimumLevel.Verbose()
                    .WriteTo.AndroidLog()
                    .WriteTo.ApplicationInsights(telemetryClient, new WithContextTraceTelemetryConverter())
                    .CreateLogger();
            }

            // One LoggerFactory wraps the global Serilog logger. It is handed to both static
            // logging entry points and to the container, so all three write through the same
            // pipeline.
            var loggerFactory = new LoggerFactory();
            loggerFactory.AddSerilog(Serilog.Log.Logger);

            WelneRo.ZalnoRel.Infrastructure.Logs.Log.SetLogger(loggerFactory);
            FrameworkLogging.SetLoggerFactory(loggerFactory);

            // The lambda returns the existing factory rather than creating one, so the container's
            // singleton is the same object the static loggers hold.
            serviceCollection.Add<ILoggerFactory, LoggerFactory>(
                _ =>
                {
                    return loggerFactory;
                },
                Reuse.Singleton);
        }
        
        private void SetupFlexiMvvm()
        {
            // A process-wide setting on the shared FlexiMvvm config, applied before any child
            // bootstrapper registers.
            FlexiMvvmConfig.Instance.ShouldRaisePropertyChanged(false);
        }

        private void SetupPlugins(Android.App.Application application)
        {
            // Gives the current-activity plugin the application so it can track which activity is
            // in the foreground.
            CrossCurrentActivity.Current.Init(application);
        }

        private void SetupGoogleTagManager(Android.App.Application application)
        {
            TagManagerService.Initialize(application);
        }
        
        private static void SetupBritefen(IEnvironmentConfig environmentConfig, Android.App.Application application)
        {
            // Britefen is not registered during UI tests; NotNull requires its config to be
            // present in every other environment.
            if (!environmentConfig.IsUiTest)
            {
                Britefen.Register(application, environmentConfig.BritefenConfig.NotNull().Key, environmentConfig.BritefenConfig.NotNull().Signature);
            }
        }
        
        private static void SetupFirebaseAnalytics(
            IServiceProvider serviceProvider,
            IEnvironmentConfig environmentConfig)
        {
            // The tracker is added only when analytics is enabled. GetRequiredService fails if
            // IUserTrackingService is not registered.
            if (environmentConfig.EnableAnalytics)
            {
                var userTrackingService = serviceProvider.GetRequiredService<IUserTrackingService>();

                Analytics.Current.RegisterTracker(new FirebaseAnalyticsService(userTrackingService));
            }
        }

        private void SetupKochavaAnalytics(
            IServiceProvider serviceProvider,
            IEnvironmentConfig environmentConfig)
        {
            if (environmentConfig.EnableAnalytics)
            {
                // The app GUID is registered before Start. Unlike App Center, this also runs in UI
                // test runs whenever analytics is enabled.
                KochavaTracker.Instance.RegisterAndroidAppGuid(environmentConfig.KochavaConfig.Key);
                KochavaTracker.Instance.Start();

                var userTrackingService = serviceProvider.GetRequiredService<IUserTrackingService>();

                Analytics.Current.RegisterTracker(new KochavaAnalyticsService(userTrackingService));
            }
        }

        /// <summary>
        /// Eight child bootstrappers, from framework customization through presentation, passed to
        /// the composite in this order.
        /// </summary>
        private IBootstrapper CreateChildrenBootstrappers()
        {
            return
                new CompositeBootstrapper(
                    new IBootstrapper[]
                    {
                        new FrameworkCustomizationBootstrapper(),
                        new FrameworkCustomizationPlatformBootstrapper(), 
                        new CommonBootstrapper(),
                        new InfrastructureBootstrapper(),
                        new PlatformBootstrapper(),
                        new PlatformInfrastructureBootstrapper(),
                        new ApplicationBootstrapper(),
                        new PresentationBootstrapper(),
                    });
        }
    }
}
