/*
 * Base navigation service for Android that adds shared routes on top of FlexiMvvm's
 * NavigationService. Each view-model-based method first maps the view model to its live view
 * through NavigationViewProvider. It does nothing when no view is found, so a call made after the
 * view is gone is silently dropped. Dialog routes open fragments for a typed result back to the
 * calling view model. App-specific destinations are left abstract.
 */
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Views.SpecialInstructions;
using WelneRo.Framework.Presentation.Views.UpdateRequired;
using Android.Content;
using WelneRo.Framework;
using WelneRo.Framework.Presentation.Views.DatePicker;

namespace WelneRo.Framework.Presentation.Navigation
{
    public abstract class AppNavigationServiceBase : NavigationService, WelneRo.Framework.Presentation.Navigation.INavigationService
    {
        /// <summary>
        /// Supplies the current activity for navigation that has no source view model.
        /// </summary>
        private readonly IActivityProvider _activityProvider;

        public AppNavigationServiceBase(IActivityProvider activityProvider)
        {
            _activityProvider = activityProvider;
        }

        public void NavigateBack(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var sourceView))
            {
                // Navigates back without a result.
                base.NavigateBack(sourceView);
            }
        }

        public void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result)
            where TResult : Result
        {
            // Passes resultCode and result back to the view model that opened this one.
            if (NavigationViewProvider.TryGetView<TResult>(fromViewModel, out var sourceView))
            {
                base.NavigateBack(sourceView, resultCode, result);
            }
        }

        public void NavigateToDatePicker(ILifecycleViewModelWithResultHandler fromViewModel, DatePickerParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> sourceView))
            {
                // The dialog is opened for a DatePickerResult, so the source view model must
                // handle results, as its type requires.
                DatePickerDialogFragment dialog = DatePickerDialogFragment.NewInstance(parameters);
                NavigateToDialogFragmentForResult<DatePickerDialogFragment, DatePickerResult>(sourceView, dialog);
            }
        }
        
        public void NavigateToUpdateRequired()
        {
            // Uses the current activity as both intent context and launcher, so this assumes one
            // is available.
            AndroidX.Fragment.App.FragmentActivity currentActivity = _activityProvider.GetCurrent();
            // Skips the launch when the update screen is already showing, so repeated calls don't
            // restart it.
            if (!(currentActivity is UpdateRequiredActivity))
            {
                Intent intent = new Intent(currentActivity, typeof(UpdateRequiredActivity));
                // Clears the task so the user cannot go back from the update screen to earlier
                // activities.
                intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.ClearTask | ActivityFlags.NewTask);
                currentActivity.StartActivity(intent);
            }
        }

        public void NavigateToSpecialInstructions(ILifecycleViewModelWithResultHandler fromViewModel, SpecialInstructionsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> sourceView))
            {
                SpecialInstructionsDialogFragment dialog = SpecialInstructionsDialogFragment.NewInstance(parameters);
                // Same dialog-for-result pattern as the date picker, returning a
                // SpecialInstructionsResult.
                NavigateToDialogFragmentForResult<SpecialInstructionsDialogFragment, SpecialInstructionsResult>(sourceView, dialog);
            }
        }

        /// <summary>
        /// App-specific destinations that each concrete service must implement.
        /// </summary>
        public abstract void NavigateToSideBar(ILifecycleViewModel fromViewModel);
        public abstract void NavigateToHome(ILifecycleViewModel fromViewModel);
        public abstract void NavigateToWelcome();
    }
}
