/*
 * Starts the welcome or side-bar activity from a deep link as the only activity in a fresh task,
 * optionally carrying navigation parameters in the intent.
 */
using Android.App;
using Android.Content;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.BrilaRex.Droid.Views.SideBar;
using WelneRo.BrilaRex.Droid.Views.Welcome;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;
using WelneRo.BrilaRex.Presentation.ViewModels.Welcome;

namespace WelneRo.BrilaRex.Droid.Navigation
{
	public class DeepLinksNavigationService : NavigationService, IDeepLinksNavigationService
	{
		private readonly INavigationService _navigationService;

		public DeepLinksNavigationService(INavigationService navigationService)
		{
			_navigationService = navigationService;
		}

		/// <summary>
		/// Uses the application context rather than an activity, which is why NewTask is required.
		/// Combined with ClearTask, it removes any activities already in the task before the target
		/// starts.
		/// </summary>
		private void StartActivityWithoutBackstack<TActivity>(Parameters parameters = null) where TActivity : Activity
		{
			Intent intent = new Intent(Android.App.Application.Context, typeof(TActivity));

			intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop | ActivityFlags.NewTask | ActivityFlags.ClearTask);

			// Null parameters are allowed and simply leave the intent without extras.
			if (parameters is not null)
			{
				intent.PutParameters(parameters);
			}

			Android.App.Application.Context.StartActivity(intent);
		}

		public void NavigateToWelcomeWithoutBackstack(WelcomeParameters parameters)
		{
			StartActivityWithoutBackstack<WelcomeActivity>(parameters);
		}

		public void NavigateToSideBarWithoutBackstack(SideBarParameters parameters)
		{
			StartActivityWithoutBackstack<SideBarHostActivity>(parameters);
		}
	}
}
