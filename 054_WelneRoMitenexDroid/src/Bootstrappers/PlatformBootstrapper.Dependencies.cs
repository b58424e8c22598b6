using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using FlexiMvvm.Operations;
using WelneRo.Framework;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.AppConfig;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.HealthCheck;
using WelneRo.Framework.Infrastructure.Browser;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Network;
using WelneRo.Framework.Network.Http;
using WelneRo.Framework.Presentation.Views.Account;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Services.AppStore;
using WelneRo.Framework.PushNotifications;
using WelneRo.Framework.RemoteConfig;
using WelneRo.Framework.SslPinning;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Droid.Navigation;
using WelneRo.Mitenex.Droid.PushNotifications;
using WelneRo.Mitenex.Droid.Serices.Facebook;
using WelneRo.Mitenex.Droid.Services.Concurrency;
using WelneRo.Mitenex.Droid.Views.Account;
using WelneRo.Mitenex.Droid.Views.Menu;
using WelneRo.Mitenex.Droid.Views.Ordering;
using WelneRo.Mitenex.Droid.Views.Rewards;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.Menu;
using Xamarin.Essentials.Implementation;

namespace WelneRo.Mitenex.Droid.Bootstrappers
{
	public partial class PlatformBootstrapper
	{
		/// <summary>
		/// Registers the Android side of the app: the navigation services that open this app's
		/// activities and fragments, the device's HTTP handlers, notifications, call-to-actions, the framework's view services,
		/// Facebook sign-in and the main-thread
		/// scheduler.
		/// </summary>
		private void SetupDependencies(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
		{
			// One navigation service answers for both the app's and the framework's interface.
			serviceCollection.Add<INavigationService, WelneRo.Framework.Presentation.Navigation.INavigationService, AppNavigationService>(
				provider => new AppNavigationService(provider.GetRequiredService<IActivityProvider>()),
				Reuse.Singleton);
			serviceCollection.Add<IFrameworkNavigationService, AppFrameworkNavigationService>(
				provider => new AppFrameworkNavigationService(provider.GetRequiredService<IActivityProvider>()),
				Reuse.Singleton);
			serviceCollection.Add<IDeepLinksNavigationService, DeepLinksNavigationService>(
				provider => new DeepLinksNavigationService(provider.GetRequiredService<INavigationService>()),
				Reuse.Singleton);
			serviceCollection.Add<IMitenexMenuNavigationService, IMenuNavigationService, MitenexMenuNavigationService>(
				_ => new MitenexMenuNavigationService(),
				Reuse.Singleton);
			serviceCollection.Add<IAccountNavigationService, AccountNavigationService>(
				provider => new AccountNavigationService(provider.GetRequiredService<INavigationService>(), provider.GetRequiredService<IActivityProvider>()),
				Reuse.Singleton);
			serviceCollection.Add<IOrderingNavigationService, OrderingNavigationService>(
				provider => new OrderingNavigationService(provider.GetRequiredService<IMitenexMenuNavigationService>()),
				Reuse.Singleton);
			serviceCollection.Add<IRewardsNavigationService, RewardsNavigationService>(
				_ => new RewardsNavigationService(),
				Reuse.Singleton);

			// The device's HTTP handlers, checked against the pinned certificates.
			serviceCollection.RegisterDefaultNetworkPlatformDependencies(provider => provider.GetRequiredService<ISslPinningService>());

			// Notifications are posted on the app's channel; the permission requester asks for them.
			serviceCollection.RegisterDefaultPushNotificationsPlatformDependencies(
				_ => new NotificationFactory(),
				_ => new SecureStorageImplementation());

			// The call-to-action buttons the screens show are read from the remote config.
			serviceCollection.RegisterDefaultCallToActionsDependencies(provider => provider.GetRequiredService<IRemoteConfigReadOnlyStorage>());

			// The framework's Android views: empty states, the date picker, image loading and the
			// maintenance screen.
			serviceCollection.RegisterDefaultEmptyStateDependencies();
			serviceCollection.RegisterDefaultDateTimePickerDependencies(provider => provider.GetRequiredService<IFrameworkNavigationService>());
			serviceCollection.RegisterDefaultFFImageLoadingDependencies(
				provider => provider.GetRequiredService<IHttpClientProvider>(),
				provider => provider.GetRequiredService<IEnvironmentConfig>());
			serviceCollection.RegisterDefaultMaintenanceDependencies(
				provider => provider.GetRequiredService<IHealthCheckService>(),
				provider => provider.GetRequiredService<IFrameworkNavigationService>(),
				provider => provider.GetRequiredService<IOperationFactory>());

			simpleIoc.Register<IFacebookService>(() => new FacebookService(), Reuse.Singleton);
			simpleIoc.Register<ISchedulerProvider>(() => new SchedulerProvider(), Reuse.Transient);
			simpleIoc.RegisterAppStoreService(ioc => ioc.Get<IBrowser>(), ioc => ioc.Get<IAppConfig>());
		}
	}
}
