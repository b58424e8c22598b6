/*
 * Opens screens for deep links without needing a source view. It builds intents on the application
 * context that replace the current task. Both public methods start SideBarActivity, either with
 * given side bar parameters or with Welcome parameters wrapped in side bar parameters.
 */
using AndroidX.Fragment.App;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Mitenex.Droid.Views.SideBar;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
using Result = Android.App.Result;
using Intent = Android.Content.Intent;
using ActivityFlags = Android.Content.ActivityFlags;
using Activity = Android.App.Activity;

namespace WelneRo.Mitenex.Droid.Navigation
{
	public class DeepLinksNavigationService : NavigationService, IDeepLinksNavigationService
	{
		private readonly INavigationService _navigationService;

		public DeepLinksNavigationService(INavigationService navigationService)
		{
			_navigationService = navigationService;
		}

		/// <summary>
		/// Starting from the application context, not from an activity, is why NewTask is needed.
		/// ClearTask then empties that task, and SingleTop avoids a second copy of an activity
		/// already on top.
		/// </summary>
		private void StartActivityWithoutBackstack<TActivity>(Parameters parameters = null)
			where TActivity : Activity
		{
			var intent = new Intent(Android.App.Application.Context, typeof(TActivity));
			intent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.ClearTop | ActivityFlags.NewTask | ActivityFlags.SingleTop);

			// When parameters is null, the intent carries no parameters.
			if (parameters != null)
			{
				intent.PutParameters(parameters);
			}

			Android.App.Application.Context.StartActivity(intent);
		}

		public void NavigateToWelcomeWithoutBackstack(WelcomeParameters parameters)
		{
			// The menu item is null here, and only the Welcome parameters are passed through for
			// the side bar to use.
			StartActivityWithoutBackstack<SideBarActivity>(new SideBarParameters(null) { WelcomeParameters = parameters });
		}

		public void NavigateToSideBarWithoutBackstack(SideBarParameters parameters)
		{
			StartActivityWithoutBackstack<SideBarActivity>(parameters);
		}
	}
}
