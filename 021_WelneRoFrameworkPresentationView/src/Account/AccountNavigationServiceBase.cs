/*
 * Routes account navigation. Calls that take a view model first look up that view model's view
 * through NavigationViewProvider, then hand the view to the FlexiMvvm navigation base. Subclasses
 * decide where the account, create-account and sign-in screens go. The unauthorized screen is
 * different: it is started from whatever activity the injected provider reports as current,
 * because that call has no view model to resolve.
 */
using Android.App;
using Android.Content;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.Account.MessagingPreferences;
using WelneRo.Framework.Presentation.Views.Account.Unauthorized;
using FlexiMvvm.Navigation;

namespace WelneRo.Framework.Presentation.Views.Account
{
    public abstract class AccountNavigationServiceBase : NavigationService, IAccountNavigationService
    {
        /// <summary>
        /// Read only by NavigateToUnauthorized, which must launch from the foreground activity
        /// without a source view.
        /// </summary>
        private readonly IActivityProvider _activityProvider;

        public AccountNavigationServiceBase(IActivityProvider activityProvider)
        {
            _activityProvider = activityProvider;
        }

        /// <summary>
        /// When no view is found for the view model, the request is silently dropped rather than
        /// throwing.
        /// </summary>
        public void NavigateBack(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                base.NavigateBack(fromView);
            }
        }

        /// <summary>
        /// These three targets are left to subclasses, which must supply the activities to open.
        /// </summary>
        public abstract void NavigateToAccount(ILifecycleViewModel fromViewModel);

        public abstract void NavigateToCreateAccount(ILifecycleViewModel fromViewModel);

        public abstract void NavigateToSignIn(ILifecycleViewModel fromViewModel);

        /// <summary>
        /// Like NavigateBack, this does nothing if the view model has no registered view.
        /// </summary>
        public void NavigateToMessagingPreferences(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<MessagingPreferencesActivity>(fromView);
            }
        }

        public void NavigateToUnauthorized()
        {
            var currentActivity = _activityProvider.GetCurrent();

            // false check for being on unauthorized screen is done to avoid run time crash due to
            // multiple 401 calls in a short duration
            if (!(currentActivity is UnauthorizedActivity))
            {
                var activity = new Intent(currentActivity, typeof(UnauthorizedActivity));
                // ClearTop finishes any activities above an existing UnauthorizedActivity in the
                // task, and NewTask lets the launch start a new task when needed.
                activity.AddFlags(ActivityFlags.ClearTop);
                activity.AddFlags(ActivityFlags.NewTask);
                currentActivity.StartActivity(activity);
            }
        }
    }
}
