/*
 * Part of the Android bootstrapper that fills the SimpleIoc container with the app's navigation,
 * Facebook, store and scheduler services. Several interfaces are registered as aliases that
 * resolve an already registered concrete type, so those interfaces share one object.
 */
using FlexiMvvm.DependencyInjection;
using FlexiMvvm.Ioc;
using WelneRo.Framework;
using WelneRo.Framework.Core.Services.AppStore;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Facebook;
using WelneRo.Framework.Navigation;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.BrilaRex.Droid.Navigation;
using WelneRo.BrilaRex.Droid.Serices.Facebook;
using WelneRo.BrilaRex.Droid.Services.AppStore;
using WelneRo.BrilaRex.Droid.Services.Concurrency;
using WelneRo.BrilaRex.Droid.Views.Menu;
using WelneRo.BrilaRex.Droid.Views.Order;
using WelneRo.BrilaRex.Droid.Views.Rewards;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;

namespace WelneRo.BrilaRex.Droid.Bootstrappers
{
	public partial class PlatformBootstrapper
	{
		/// <summary>
		/// Registers the app's Android services: its navigation services (one AppNavigationService
		/// serves both the app's and the framework's navigation interface), Facebook sign-in and the
		/// store link.
		/// </summary>
		private void SetupDependencies(IServiceCollection serviceCollection, ISimpleIoc simpleIoc)
		{
			// The concrete AppNavigationService is registered first as a singleton. The three
			// interface registrations below resolve it, so all of them return this one instance
			// and share its state. Each lambda's Get runs only when that factory runs, not at
			// registration.
			simpleIoc.Register(() => new AppNavigationService(simpleIoc.Get<IActivityProvider>()), Reuse.Singleton);
			simpleIoc.Register<INavigationService>(() => simpleIoc.Get<AppNavigationService>(), Reuse.Singleton);
			simpleIoc.Register<WelneRo.Framework.Presentation.Navigation.INavigationService>(() => simpleIoc.Get<AppNavigationService>(), Reuse.Singleton);
			simpleIoc.Register<WelneRo.Framework.Presentation.Views.Account.IAccountNavigationService>(() => simpleIoc.Get<AppNavigationService>(), Reuse.Singleton);
			// A separate singleton, not an alias of AppNavigationService.
			simpleIoc.Register<IFrameworkNavigationService>(() => new AppFrameworkNavigationService(simpleIoc.Get<IActivityProvider>()), Reuse.Singleton);
			// Built over INavigationService, which resolves to the shared AppNavigationService
			// instance above.
			simpleIoc.Register<IDeepLinksNavigationService>(() => new DeepLinksNavigationService(simpleIoc.Get<INavigationService>()), Reuse.Singleton);

			// Same alias pattern: both menu interfaces below return this single
			// BrilaRexMenuNavigationService.
			simpleIoc.Register(() => new BrilaRexMenuNavigationService(), Reuse.Singleton);
			simpleIoc.Register<IBrilaRexMenuNavigationService>(() => simpleIoc.Get<BrilaRexMenuNavigationService>(), Reuse.Singleton);
			simpleIoc.Register<IMenuNavigationService>(() => simpleIoc.Get<BrilaRexMenuNavigationService>(), Reuse.Singleton);
			simpleIoc.Register<IOrderingNavigationService>(() => new OrderingNavigationService(), Reuse.Singleton);
			simpleIoc.Register<IRewardsNavigationService>(() => new RewardsNavigationService(), Reuse.Singleton);

			simpleIoc.Register<IFacebookService>(() => new FacebookService(), Reuse.Singleton);
			// Transient, so each resolution creates a new instance. The ISchedulerProvider below
			// is registered the same way.
			simpleIoc.Register<IAppStoreService>(() => new AppStoreService(), Reuse.Transient);
			simpleIoc.Register<ISchedulerProvider>(() => new SchedulerProvider(), Reuse.Transient);
		}
	}
}
