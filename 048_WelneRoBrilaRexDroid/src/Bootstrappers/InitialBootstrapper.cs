/*
 * Performs the Android app's one-time startup. It creates a service collection and a SimpleIoc
 * over that collection, and bundles both in a BootstrapperConfig. It then registers the
 * environment config and wires up AppCenter, Serilog logging, plugins, Tag Manager, the layered
 * bootstrappers, analytics trackers, an HTTP error handler and reCAPTCHA. Execute fixes the order
 * of these steps: steps that read IEnvironmentConfig need it registered first, and steps that
 * resolve services from the bootstrappers must come after them.
 */
using FlexiMvvm.Bootstrappers;
using FlexiMvvm.Configuration;
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework;
using WelneRo.Framework.Bootstrappers;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Http.HandlersChainBuilder;
using WelneRo.Framework.Infrastructure.Logs.ApplicationInsights;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User;
using WelneRo.BrilaRex.Application.Bootstrappers;
using WelneRo.BrilaRex.Common.Bootstrappers;
using WelneRo.BrilaRex.Droid.Configuration;
using WelneRo.BrilaRex.Droid.Infrastructure.Analytics;
using WelneRo.BrilaRex.Droid.Infrastructure.Http;
using WelneRo.BrilaRex.Framework.Customization.Bootstrappers;
using WelneRo.BrilaRex.Presentation.Bootstrappers;
using Kochava;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using Plugin.CurrentActivity;
using Serilog;
using Serilog.Events;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Droid.Bootstrappers
{
	public static class InitialBootstrapper
	{
		public static void Execute(Android.App.Application application)
		{
			BootstrapperConfig config = CreateBootstrapperConfig();

			var serviceCollection = config.GetServiceCollection();
			var simpleIoc = config.GetSimpleIoc();

			// Must come before the AppCenter, logging and analytics steps, which all resolve
			// IEnvironmentConfig through simpleIoc.
			SetupEnvironmentConfig(serviceCollection);
			SetupAppCenter(simpleIoc);
			SetupLogging(simpleIoc);
			SetupPlugins(application);
			SetupFlexiMvvm();
			SetupTagmanager(application);
			// No earlier step registers IUserTrackingService or IHttpHandlersChainBuilder, so the
			// two steps that resolve them must stay after this one.
			ExecuteBootstrappers(config);
			SetupAnalytics(simpleIoc);
			SetupClientHandlers(simpleIoc);
			// InitAsync is started but not awaited, so Execute can return before reCAPTCHA is
			// ready.
			simpleIoc.Get<WelneRo.Framework.Presentation.Services.IRecaptchaEnterpriseService>().InitAsync(WelneRo.BrilaRex.Application.AppConstants.Constants.ReCaptchaKeys.AndroidReCaptchaKey);
		}

		private static BootstrapperConfig CreateBootstrapperConfig()
		{
			var serviceCollection = new ServiceCollection();
			// Execute registers on the collection and resolves through this container, relying on
			// the container being built over that same collection.
			var simpleIoc = new SimpleIoc(serviceCollection);

			var config = new BootstrapperConfig();
			config.SetServiceCollection(serviceCollection);
			config.SetSimpleIoc(simpleIoc);

			return config;
		}

		private static void SetupEnvironmentConfig(IServiceCollection serviceCollection)
		{
			serviceCollection.Add<IEnvironmentConfig, EnvironmentConfig>(serviceProvider => new EnvironmentConfig(), FlexiMvvm.Ioc.Reuse.Singleton);
		}

		private static void SetupAppCenter(ISimpleIoc simpleIoc)
		{
			var environmentConfig = simpleIoc.Get<IEnvironmentConfig>();

			AppCenter.Start(environmentConfig.AppCenterConfig.Secret, typeof(Analytics), typeof(Crashes));

			// Fire-and-forget: Execute does not wait for either toggle to finish.
			Crashes.SetEnabledAsync(environmentConfig.EnableCrashReporting).FireAndForget();
			Analytics.SetEnabledAsync(environmentConfig.EnableAnalytics).FireAndForget();
		}

		private static void SetupLogging(ISimpleIoc simpleIoc)
		{
			var iocterconfig = simpleIoc.Get<IEnvironmentConfig>();
			var applicationInsightsConfig = iocterconfig.ApplicationInsightsConfig;
			var outputTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{SourceContext:l}] [{Level:l}] {Message:lj}{NewLine}{Exception}";

			// Prod keeps Warning and above and sends them only to Application Insights. UiTests
			// keeps everything but writes only to the Android log and debug output. Any other
			// environment keeps everything and writes to both the Android log and Application
			// Insights. The shown EnvironmentConfig is Prod, so an Information event is dropped.
			if (iocterconfig.CurrentEnvironment == CurrentEnvironment.Prod)
			{
				Log.Logger = new LoggerConfiguration()
					.Enrich.FromLogContext()
					.MinimumLevel.Warning()
					.WriteTo.ApplicationInsights(new TelemetryClient(new Microsoft.ApplicationInsights.Extensibility.TelemetryConfiguration(applicationInsightsConfig.InstrumentationKey)),
						new WithContextTraceTelemetryConverter()).CreateLogger();
			}
			else if (iocterconfig.CurrentEnvironment == CurrentEnvironment.UiTests)
			{
				Log.Logger = new LoggerConfiguration()
					.Enrich.FromLogContext()
					.MinimumLevel.Verbose()
					.WriteTo.AndroidLog(LogEventLevel.Verbose, outputTemplate: outputTemplate)
					.WriteTo.Debug(LogEventLevel.Verbose, outputTemplate: outputTemplate).CreateLogger();
			}
			else
			{
				Log.Logger = new LoggerConfiguration()
					.Enrich.FromLogContext()
					.MinimumLevel.Verbose()
					.WriteTo.AndroidLog(LogEventLevel.Verbose, outputTemplate: outputTemplate)
					.WriteTo.ApplicationInsights(new TelemetryClient(new Microsoft.ApplicationInsights.Extensibility.TelemetryConfiguration(applicationInsightsConfig.InstrumentationKey)),
						new WithContextTraceTelemetryConverter()).CreateLogger();
			}

			// One factory bridges Serilog into Microsoft.Extensions.Logging and is shared by both
			// static logging entry points and the container.
			var loggerFactory = new LoggerFactory();
			loggerFactory.AddSerilog(Log.Logger);

			WelneRo.Framework.Infrastructure.Logs.Log.SetLogger(loggerFactory);

			FrameworkLogging.SetLoggerFactory(loggerFactory);

			simpleIoc.Register(() => ((ILoggerFactory)loggerFactory), FlexiMvvm.Ioc.Reuse.Singleton);
		}

		private static void SetupAnalytics(ISimpleIoc simpleIoc)
		{
			var environmentConfig = simpleIoc.Get<IEnvironmentConfig>();

			// With analytics off, neither Firebase nor Kochava is set up.
			if (environmentConfig.EnableAnalytics)
			{
				WelneRo.Framework.Application.Analytics.Analytics.Current.RegisterTracker(new FirebaseAnalyticsTracker(simpleIoc.Get<IUserTrackingService>()));

				SetupKochavaAnalytics(environmentConfig);

				WelneRo.Framework.Application.Analytics.Analytics.Current.RegisterTracker(new KochavaAnalyticsTracker());
			}
		}

		private static void SetupTagmanager(Android.App.Application application)
		{
			// Runs on the thread pool and is not awaited, so startup continues while Tag Manager
			// initialises.
			Task.Run(() =>
			{
				Android.Gms.TagManager.TagManagerService.Initialize(application);
				return;
			});
		}

		private static void SetupKochavaAnalytics(IEnvironmentConfig environmentConfig)
		{
			// The app GUID is registered before Start is called.
			KochavaTracker.Instance.RegisterAndroidAppGuid(environmentConfig.KochavaConfig.Key);
			KochavaTracker.Instance.Start();
		}

		private static void SetupPlugins(Android.App.Application application)
		{
			CrossCurrentActivity.Current.Init(application);
		}

		private static void SetupFlexiMvvm()
		{
			FlexiMvvmConfig.Instance.ShouldRaisePropertyChanged(false);
		}

		private static void ExecuteBootstrappers(BootstrapperConfig config)
		{
			var bootstrapper = new CompositeBootstrapper(
				new FrameworkCustomizationBootstrapper(),
									 new FrameworkCustomizationPlatformBootstrapper(),
									 new WelneRo.Framework.Presentation.Bootstrappers.PlatformPresentationBootstrapper(),
				new CommonBootstrapper(),
				new PlatformBootstrapper(),
				new ApplicationBootstrapper(),
				new PresentationBootstrapper());

			// Register runs on the whole composite before Startup, and both calls get the same
			// config.
			bootstrapper.Register(config);
			bootstrapper.Startup(config);
		}

		private static void SetupClientHandlers(ISimpleIoc simpleIoc)
		{
			var chainBuilder = simpleIoc.Get<IHttpHandlersChainBuilder>();
			// A factory is passed rather than an instance, so each call of the lambda builds a new
			// handler.
			chainBuilder.AddNormalPriorityHandler(() => new AndroidClientConnectivityErrorHandler());
		}
	}
}
