/*
 * Turns view model navigation requests into Android activity starts and dialog fragments. Each
 * method first looks up the view bound to the calling view model through NavigationViewProvider.
 * If no view is found, the request is dropped without an error. When a view is found, the method
 * picks a target activity or dialog and a forward strategy. Home and Welcome requests are handled
 * inside an existing SideBarActivity when the caller is already in one. The ClearBackstack
 * extension at the end supplies intent flags for the flows that replace the whole task.
 */
using Android.App;
using Android.Content;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Mitenex.Droid.Views;
using WelneRo.Mitenex.Droid.Views.ForgotPassword;
using WelneRo.Mitenex.Droid.Views.Login;
using WelneRo.Mitenex.Droid.Views.MealNotMade;
using WelneRo.Mitenex.Droid.Views.NewFeatures;
using WelneRo.Mitenex.Droid.Views.Onboarding;
using WelneRo.Mitenex.Droid.Views.SideBar;
using WelneRo.Mitenex.Droid.Views.SignUp;
using WelneRo.Mitenex.Droid.Views.Menu.SelectModifier;
using WelneRo.Mitenex.Droid.Views.Menu.SelectSize;
using WelneRo.Mitenex.Droid.Views.Welcome;
using WelneRo.Mitenex.Presentation.ViewModels;
using WelneRo.Mitenex.Presentation.ViewModels.ForgotPassword;
using WelneRo.Mitenex.Presentation.ViewModels.MealNotMade;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectModifier;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.SelectSize;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.SignUp;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
using System;
using AndroidX.Fragment.App;

namespace WelneRo.Mitenex.Droid.Navigation
{
	/// <summary>
	/// Extends the framework base service and adds the app's own navigation interface.
	/// </summary>
	public class AppNavigationService : AppNavigationServiceBase, WelneRo.Mitenex.Presentation.Navigation.INavigationService
	{
		public AppNavigationService(IActivityProvider activityProvider) : base(activityProvider)
		{
		}

		/// <summary>
		/// This overload accepts an EntryViewModel and looks up its view with Get, not TryGetView.
		/// </summary>
		public void NavigateToSideBar(EntryViewModel fromViewModel)
		{
			INavigationView<ILifecycleViewModel> fromView = null;
			try
			{
				// An InvalidOperationException from the lookup is swallowed and leaves fromView
				// null, so the method returns without navigating.
				fromView = NavigationViewProvider.Get((ILifecycleViewModel)fromViewModel);
			}
			catch (InvalidOperationException)
			{
			}

			if (fromView == null)
			{
				return;
			}

			// No strategy is passed, so the activity starts with the base class's default forward
			// behaviour.
			NavigateToActivity<SideBarActivity>(fromView);
		}

		/// <summary>
		/// Unlike the overload above, this one replaces the task: ClearBackstack sets ClearTask,
		/// ClearTop and NewTask before the activity starts.
		/// </summary>
		public override void NavigateToSideBar(ILifecycleViewModel fromViewModel)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			NavigateToActivity<SideBarActivity>(
				fromView,
				ActivityNavigationStrategy.Forward
					.Composite(
						ActivityNavigationStrategy.Forward.ClearBackstack(),
						ActivityNavigationStrategy.Forward.StartActivity()));
		}

		/// <summary>
		/// Same lookup-and-catch pattern as the EntryViewModel overload, but it passes
		/// SideBarParameters to the new activity.
		/// </summary>
		public void NavigateToSideBar(ILifecycleViewModel fromViewModel, SideBarParameters parameters)
		{
			INavigationView<ILifecycleViewModel> fromView = null;
			try
			{
				fromView = NavigationViewProvider.Get(fromViewModel);
			}
			catch (InvalidOperationException)
			{
			}

			if (fromView == null)
			{
				return;
			}

			NavigateToActivity<SideBarActivity, SideBarParameters>(
				fromView,
				parameters);
		}

		/// <summary>
		/// If the caller is already in the side bar, Home is shown in place instead of starting a
		/// new activity.
		/// </summary>
		public override void NavigateToHome(ILifecycleViewModel fromViewModel)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			if (fromView.GetActivity() is SideBarActivity sideBarActivity)
			{
				var currentFragment = sideBarActivity.GetContent();

				// The existing Welcome fragment is reused only when the activity is not handling a
				// new intent. Otherwise, for example when the content is another screen, a fresh
				// Welcome is set as root content with Home selected.
				if (currentFragment is WelcomeFragment welcomeFragment && !sideBarActivity.IsHandlingNewIntent)
				{
					sideBarActivity.CloseMenu();
					welcomeFragment.ScrollToHome();
				}
				else
				{
					Func<WelcomeFragment> contentInitializer = () => WelcomeFragment.NewInstance();
					sideBarActivity.SetRootContent(contentInitializer, SideBarMenuItem.Home);
				}

				return;
			}

			// Outside the side bar, this starts SideBarActivity with Home selected, using the
			// library's ClearTop step rather than clearing the whole task.
			NavigateToActivity<SideBarActivity, SideBarParameters>(
				fromView,
				new SideBarParameters(SideBarMenuItem.Home),
				ActivityNavigationStrategy.Forward
					.Composite(
						ActivityNavigationStrategy.Forward.ClearTop(),
						ActivityNavigationStrategy.Forward.StartActivity()));
		}

		/// <summary>
		/// There is no view model to look up, so the current activity is used as the source.
		/// </summary>
		public override void NavigateToWelcome()
		{
			var activity = ViewProvider.GetCurrentActivity();
			// If the current activity is null or not a navigation view, nothing happens.
			if (activity is not INavigationView<ILifecycleViewModel> fromView)
			{
				return;
			}

			// Starts the side bar on Home as the only task, through the ClearBackstack flags.
			NavigateToActivity<SideBarActivity, SideBarParameters>(
				fromView,
				new SideBarParameters(SideBarMenuItem.Home),
				ActivityNavigationStrategy.Forward
					.Composite(
						ActivityNavigationStrategy.Forward.ClearBackstack(),
						ActivityNavigationStrategy.Forward.StartActivity()));
		}

		/// <summary>
		/// Same in-place logic as NavigateToHome, except a newly created Welcome fragment receives
		/// these parameters.
		/// </summary>
		public void NavigateToWelcome(ILifecycleViewModel fromViewModel, WelcomeParameters parameters)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			if (fromView.GetActivity() is SideBarActivity sideBarActivity)
			{
				var currentFragment = sideBarActivity.GetContent();

				// When the Welcome fragment is reused, it only scrolls to home, so these
				// parameters are not applied to it.
				if (currentFragment is WelcomeFragment welcomeFragment && !sideBarActivity.IsHandlingNewIntent)
				{
					sideBarActivity.CloseMenu();
					welcomeFragment.ScrollToHome();
				}
				else
				{
					Func<WelcomeFragment> contentInitializer = () => WelcomeFragment.NewInstance(parameters);
					sideBarActivity.SetRootContent(contentInitializer, SideBarMenuItem.Home);
				}

				return;
			}

			// Outside the side bar the activity is started with Home and these Welcome parameters,
			// which the side bar hands on to the Welcome it opens.
			NavigateToActivity<SideBarActivity, SideBarParameters>(
				fromView,
				new SideBarParameters(SideBarMenuItem.Home) { WelcomeParameters = parameters },
				ActivityNavigationStrategy.Forward
					.Composite(
						ActivityNavigationStrategy.Forward.ClearTop(),
						ActivityNavigationStrategy.Forward.StartActivity()));
		}


		public void NavigateToLogIn(ILifecycleViewModel fromViewModel)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			NavigateToActivity<LoginActivity>(fromView);
		}

		public void NavigateToSignUp(ILifecycleViewModel fromViewModel)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			NavigateToActivity<SignUpActivity>(fromView);
		}

		public void NavigateToSignUp(ILifecycleViewModel fromViewModel, SignUpParameters parameters)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			NavigateToActivity<SignUpActivity, SignUpParameters>(fromView, parameters);
		}

		public void NavigateToPreferredLocation(ILifecycleViewModel fromViewModel)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			// Clears the back stack, so Back from the preferred location screen cannot return to
			// the previous screens.
			NavigateToActivity<PreferredLocationActivity>(
				fromView,
				ActivityNavigationStrategy.Forward
					.Composite(
						ActivityNavigationStrategy.Forward.ClearBackstack(),
						ActivityNavigationStrategy.Forward.StartActivity()));
		}

		/// <summary>
		/// Dialog flows need a view model that can handle results, because the dialog's result type
		/// is sent back to it.
		/// </summary>
		public void NavigateToForgotPassword(ILifecycleViewModelWithResultHandler fromViewModel)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}
			// The fragment is created before navigation and passed in as an instance, not built by
			// type.
			var dialogFragment = ForgotPasswordDialogFragment.NewInstance();

			NavigateToDialogFragmentForResult<ForgotPasswordDialogFragment, ForgotPasswordResult>(fromView, dialogFragment);
		}

		public void ShowMealNotMadeDialog(ILifecycleViewModelWithResultHandler fromViewModel)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			var dialogFragment = MealNotMadeDialogFragment.NewInstance();
			NavigateToDialogFragmentForResult<MealNotMadeDialogFragment, MealNotMadeResult>(fromView, dialogFragment);
		}

		public void NavigateToSelectSize(ILifecycleViewModelWithResultHandler fromViewModel, SelectSizeParameters parameters)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			var dialogFragment = SelectSizeDialogFragment.NewInstance(parameters);
			NavigateToDialogFragmentForResult<SelectSizeDialogFragment, SelectSizeResult>(fromView, dialogFragment);
		}

		public void NavigateToSelectModifier(ILifecycleViewModelWithResultHandler fromViewModel, SelectModifierParameters parameters)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			var dialogFragment = SelectModifierDialogFragment.NewInstance(parameters);
			NavigateToDialogFragmentForResult<SelectModifierDialogFragment, SelectModifierResult>(fromView, dialogFragment);
		}

		public void NavigateToNewFeatures(ILifecycleViewModel fromViewModel)
		{
			if (!NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
			{
				return;
			}

			NavigateToActivity<NewFeaturesActivity>(fromView);
		}
	}

	/// <summary>
	/// Adds a forward strategy step that makes the target intent start a fresh task.
	/// </summary>
	public static class ActivityForwardNavigationStrategyExtensions
	{
		public static ActivityForwardNavigationDelegate ClearBackstack(this ActivityForwardNavigationStrategy strategy)
		{
			// The delegate ignores the source view and request code and changes only the target
			// intent.
			return (sourceView, targetViewIntent, requestCode) =>
			{
				// With NewTask, ClearTask finishes every activity in the existing task before the
				// target starts, so it becomes the task's only activity.
				targetViewIntent.AddFlags(ActivityFlags.ClearTask | ActivityFlags.ClearTop | ActivityFlags.NewTask);
			};
		}

	}
}
