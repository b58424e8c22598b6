/*
 * Shared navigation logic for framework screens, built on the FlexiNavigationService singleton.
 * Methods that start from a view model first look up the navigation view registered for it, and if
 * none is found they return without navigating or reporting anything. NavigateToMaintenance with
 * parameters alone uses the activity provider instead, so it works when no view model is at hand.
 * Subclasses supply NavigateToInitialScreen, the route out of maintenance.
 */
using Android.Content;
using Android.Runtime;
using AndroidX.Fragment.App;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Maintenance.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DateTimePicker;
using System;

namespace WelneRo.Framework.Navigation
{
    public abstract class FrameworkNavigationServiceBase : IFrameworkNavigationService
    {
        private readonly IActivityProvider _activityProvider;

        protected FrameworkNavigationServiceBase(IActivityProvider activityProvider)
        {
            if (activityProvider == null)
            {
                throw new ArgumentNullException(nameof(activityProvider));
            }

            _activityProvider = activityProvider;
        }

        public void NavigateBack<TResult>(
            ILifecycleViewModelWithResult<TResult> fromViewModel,
            ResultCode resultCode,
            TResult result,
            bool animated = true)
            where TResult : Result
        {
            if (fromViewModel == null)
            {
                throw new ArgumentNullException(nameof(fromViewModel));
            }

            if (FlexiMvvm.Navigation.NavigationViewProvider.TryGetView(
                fromViewModel,
                out INavigationView<ILifecycleViewModelWithResult<TResult>> lifecycleView))
            {
                // Hands the found view, resultCode and result to the Flexi service to close this
                // screen with that result.
                FlexiNavigationService.Instance.NavigateBack(lifecycleView, resultCode, result);
            }
        }

        public void NavigateToDateTimePicker(
            ILifecycleViewModelWithResultHandler fromViewModel,
            DateTimePickerParameters parameters)
        {
            if (fromViewModel == null)
            {
                throw new ArgumentNullException(nameof(fromViewModel));
            }

            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            if (FlexiMvvm.Navigation.NavigationViewProvider.TryGetView(
                fromViewModel,
                out INavigationView<ILifecycleViewModelWithResultHandler> lifecycleView))
            {
                // The dialog is opened for a result, so the picked DateTimePickerResult goes back
                // to the calling view model's result handler.
                var fragment = DateTimePickerDialogFragment.NewInstance(parameters);
                FlexiNavigationService.Instance.NavigateToDialogFragmentForResult<
                    DateTimePickerDialogFragment, DateTimePickerResult>(lifecycleView, fragment);
            }
        }

        public abstract void NavigateToInitialScreen(MaintenanceViewModel fromViewModel);

        public void NavigateToMaintenance(MaintenanceParameters parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            var activity = _activityProvider.GetCurrent();
            // Skipping when maintenance is already the current activity avoids stacking a second
            // copy on repeated calls.
            if (!(activity is MaintenanceActivity))
            {
                var intent = new Intent(activity, typeof(MaintenanceActivity));
                intent.PutParameters(parameters);
                // NewTask with ClearTask clears every activity in the task, so maintenance becomes
                // the only screen and Back cannot return to earlier ones.
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                activity.StartActivity(intent);
            }
        }

        public void NavigateToMaintenance(EntryViewModelBase fromViewModel, MaintenanceParameters parameters)
        {
            if (fromViewModel == null)
            {
                throw new ArgumentNullException(nameof(fromViewModel));
            }

            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            // Unlike the overload above, this navigates from the caller's own view through the
            // Flexi service and does not check whether maintenance is already showing.
            if (FlexiMvvm.Navigation.NavigationViewProvider.TryGetView(
                fromViewModel, out INavigationView<ILifecycleViewModel> lifecycleView))
            {
                FlexiNavigationService.Instance.NavigateToActivity<MaintenanceActivity, MaintenanceParameters>(
                    lifecycleView, parameters);
            }
        }
    }
}
