/*
 * Runs the app's startup for the Android Application: it builds a BootstrapperConfig holding a new
 * service collection and a SimpleIoc built over it, then sets up environment settings, App Center,
 * Serilog logging, the current-activity plugin, FlexiMvvm, Tag Manager, the chained bootstrappers
 * and finally analytics. The order matters: the environment config is registered first because App
 * Center, logging and analytics resolve IEnvironmentConfig through the SimpleIoc. Analytics comes
 * last because it resolves services that no earlier step here registers.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Logging;
using WelneRo.Mitenex.Application.Bootstrappers;
using WelneRo.Mitenex.Application.Logs;
using WelneRo.Mitenex.Common.Bootstrappers;
using WelneRo.Mitenex.Droid.Configuration;
using WelneRo.Mitenex.Droid.Infrastructure.Analytics;
using WelneRo.Mitenex.Presentation.Bootstrappers;
using JetBrains.Annotations;
using Kochava;

using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.Logging;

using Plugin.CurrentActivity;
using Serilog;
using Serilog.Events;
using Serilog.Sinks.ApplicationInsights.Sinks.ApplicationInsights.TelemetryConverters;

namespace WelneRo.Mitenex.Droid.Bootstrappers
{
    public static class InitialBootstrapper
    {
        /// <summary>
        /// Runs synchronously from start to end, except Tag Manager setup and App Center's enable
        /// calls, which are started without waiting for them.
        /// </summary>
        public static void Execute(Android.App.Application application)
        {
            var bootstrapperConfig = CreateBootstrapperConfig();
            var serviceCollection = bootstrapperConfig.GetServiceCollection();
            var simpleIoc = bootstrapperConfig.GetSimpleIoc();

            SetupEnvironmentConfig(serviceCollection);
            SetupAppCenter(simpleIoc);
            SetupLogging(simpleIoc);
            SetupPlugins(application);
            SetupFlexiMvvm();
            SetupTagmanager(application);
            ExecuteBootstrappers(bootstrapperConfig);
            SetupAnalytics(simpleIoc);
        }

        [NotNull]
        private static BootstrapperConfig CreateBootstrapperConfig()
        {
            // The SimpleIoc is constructed over this same ServiceCollection, and both are stored
            // in the config so the bootstrappers receive them together.
            var serviceCollection = new ServiceCollection();
            var simpleIoc = new SimpleIoc(serviceCollection);

            var bootstrapperConfig = new BootstrapperConfig();
            bootstrapperConfig.SetServiceCollection(serviceCollection);
            bootstrapperConfig.SetSimpleIoc(simpleIoc);

            return bootstrapperConfig;
        }


        private static void SetupEnvironmentConfig([NotNull] IServiceCollection serviceCollection)
        {
            // Registered as a singleton through a factory, so each later Get<IEnvironmentConfig>
            // resolves one shared EnvironmentConfig instance.
            serviceCollection.Add<IEnvironmentConfig, EnvironmentConfig>(
                serviceProvider => new EnvironmentConfig(),
                FlexiMvvm.Ioc.Reuse.Singleton);
        }

        private static void SetupAppCenter([NotNull] ISimpleIoc simpleIoc)
        {
            var environmentConfig = simpleIoc.Get<IEnvironmentConfig>();

            // App Center is started with the configured secret and both the Analytics and Crashes
            // modules, which has to happen before their SetEnabledAsync calls below.
            AppCenter.Start(environmentConfig.AppCenterConfig.Secret, typeof(Analytics), typeof(Crashes));

            // The returned tasks are not awaited; FireAndForget lets startup go on while the
            // enable state is applied.
            Crashes.SetEnabledAsync(environmentConfig.EnableCrashReporting).FireAndForget();
            Analytics.SetEnabledAsync(environmentConfig.EnableAnalytics).FireAndForget();
        }

        private static void SetupLogging([NotNull] ISimpleIoc simpleIoc)
        {
            var environmentConfig = simpleIoc.Get<IEnvironmentConfig>();

            // Verbose is passed as the Application Insights sink's own level, but the logger's
            // MinimumLevel filters first, so in Staging only Information and above reach that
            // sink.
            var logEventLevel = LogEventLevel.Verbose;
            var outputTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{SourceContext:l}] [{Level:l}] {Message:lj}{NewLine}{Exception}";
            // Staging logs Information and above to Application Insights only; Debug logs
            // everything to the Android log and debug output; any other environment logs
            // everything to both the Android log and Application Insights.
            switch (environmentConfig.CurrentEnvironment)
            {
                case CurrentEnvironment.Staging:
                    Log.Logger = new LoggerConfiguration()
                                .Enrich.FromLogContext()
                                .MinimumLevel.Information()
                                .WriteTo.ApplicationInsights(
                                    new TelemetryClient(
                                        new TelemetryConfiguration(
                                            environmentConfig.ApplicationInsightsConfig.InstrumentationKey)),
                                    new MitenexWithContextTraceTelemetryConverter(),
                                    logEventLevel)
                                .CreateLogger();
                    break;
                case CurrentEnvironment.Debug:
                    Log.Logger = new LoggerConfiguration()
                                .Enrich.FromLogContext()
                                .MinimumLevel.Verbose()
                                .WriteTo.AndroidLog(LogEventLevel.Verbose, outputTemplate)
                                .WriteTo.Debug(LogEventLevel.Verbose, outputTemplate)
                                .CreateLogger();

                    break;
                default:
                    Log.Logger = new LoggerConfiguration()
                                .Enrich.FromLogContext()
                                .MinimumLevel.Verbose()
                                .WriteTo
                                .AndroidLog(LogEventLevel.Verbose, outputTemplate)
                                .WriteTo.ApplicationInsights(
                                    new TelemetryClient(
                                        new TelemetryConfiguration(
                                            environmentConfig.ApplicationInsightsConfig.InstrumentationKey)),
                                    new MitenexWithContextTraceTelemetryConverter(),
                                    logEventLevel)
                                .CreateLogger();
                    break;
            }

            // Wraps the Serilog logger in a Microsoft.Extensions.Logging factory, so code writing
            // through ILogger reaches the sinks chosen above.
            var serilogFactory = new Microsoft.Extensions.Logging.LoggerFactory();
            serilogFactory.AddSerilog(Log.Logger);

            // The same factory goes to both framework logging entry points and is registered as a
            // singleton ILoggerFactory, all before the bootstrappers run.
            WelneRo.Framework.Infrastructure.Logs.Log.SetLogger(serilogFactory);

            FrameworkLogging.SetLoggerFactory(serilogFactory);

            simpleIoc.Register<ILoggerFactory>(() => serilogFactory, FlexiMvvm.Ioc.Reuse.Singleton);
        }

        private static void SetupAnalytics([NotNull] ISimpleIoc simpleIoc)
        {
            var environmentConfig = simpleIoc.Get<IEnvironmentConfig>();

            // Firebase and Kochava trackers are registered only when analytics is enabled; Kochava
            // is started before its tracker is added.
            if (environmentConfig.EnableAnalytics)
            {
                var analyticsService = simpleIoc.Get<WelneRo.Framework.User.IUserTrackingService>();

                WelneRo.Framework.Application.Analytics.Analytics.Current.RegisterTracker(
                    new FirebaseAnalyticsTracker(analyticsService));

                SetupKochavaAnalytics(environmentConfig);

                WelneRo.Framework.Application.Analytics.Analytics.Current.RegisterTracker(new KochavaAnalyticsTracker());
            }

            // The framework's screens track through AppAnalytics, which throws until it is initialized.
            WelneRo.Framework.Analytics.AppAnalytics.Instance.SetEnabled(environmentConfig.EnableAnalytics);
            // Checked after SetEnabled, so Initialize runs only with analytics on; its
            // dependencies are resolved from the container, which is why this method runs after
            // ExecuteBootstrappers.
            if (WelneRo.Framework.Analytics.AppAnalytics.Instance.AnalyticsEnabled)
            {
                WelneRo.Framework.Analytics.AppAnalytics.Instance.Initialize(simpleIoc.Get<WelneRo.Framework.User.IUserTrackingService>(),
                    simpleIoc.Get<WelneRo.Framework.Analytics.IProductCategoryNameProvider>(),
                    simpleIoc.Get<WelneRo.Framework.Analytics.Session.IAnalyticsSessionProvider>(),
                    simpleIoc.Get<WelneRo.Framework.Analytics.ISuggestedSellTestGroupProvider>(),
                    simpleIoc.Get<WelneRo.Framework.FeatureToggles.IFeatureTogglesService>(),
                    WelneRo.Framework.Brand.Mitenex);
            }
        }

        private static void SetupTagmanager(Android.App.Application application)
        {
            // Tag Manager initialization runs on the thread pool and is not awaited, so Execute
            // returns without waiting for it.
            Task.Run(() => Android.Gms.TagManager.TagManagerService.Initialize(application));
        }

        private static void SetupKochavaAnalytics([NotNull] IEnvironmentConfig environmentConfig)
        {
            // The app GUID from the config is registered before Start is called.
            KochavaTracker.Instance.RegisterAndroidAppGuid(environmentConfig.KochavaConfig.Key);
            KochavaTracker.Instance.Start();
        }

        /// <summary>
        /// Initializes CrossCurrentActivity with the Application so the plugin can follow the
        /// current activity.
        /// </summary>
        private static void SetupPlugins(Android.App.Application application) => CrossCurrentActivity.Current.Init(application);

        private static void SetupFlexiMvvm()
        {
            // Turns off FlexiMvvm's ShouldRaisePropertyChanged option globally, before any
            // bootstrapper runs.
            FlexiMvvm.Configuration.FlexiMvvmConfig.Instance.ShouldRaisePropertyChanged(false);
        }

        private static void ExecuteBootstrappers([NotNull] BootstrapperConfig config)
        {
            // The child bootstrappers are passed framework customization first, then framework
            // presentation, common, platform, application and presentation.
            var bootstrapper = new CompositeBootstrapper(
                new FrameworkCustomizationBootstrapper(),
                new FrameworkCustomizationPlatformBootstrapper(),
                new WelneRo.Framework.Presentation.Bootstrappers.PlatformPresentationBootstrapper(),
                new CommonBootstrapper(),
                new PlatformBootstrapper(),
                new ApplicationBootstrapper(),
                new PresentationBootstrapper());

            // Register is called on the whole composite before Startup, so registrations exist
            // before any startup work resolves them.
            bootstrapper.Register(config);
            bootstrapper.Startup(config);
        }
    }
}
