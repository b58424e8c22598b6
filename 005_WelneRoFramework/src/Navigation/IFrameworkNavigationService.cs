/*
 * Declares the navigation calls the framework's view models make: going back with a typed result,
 * opening the date-time picker, and moving to the maintenance or initial screen.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Maintenance.Views;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.DateTimePicker;

namespace WelneRo.Framework.Navigation
{
    public interface IFrameworkNavigationService
    {
        /// <summary>
        /// Returns from the given view model with a result code and a Result-derived payload,
        /// animated unless told otherwise.
        /// </summary>
        void NavigateBack<TResult>(
            ILifecycleViewModelWithResult<TResult> fromViewModel,
            ResultCode resultCode,
            TResult result,
            bool animated = true)
            where TResult : Result;

        void NavigateToInitialScreen(MaintenanceViewModel fromViewModel);

        void NavigateToDateTimePicker(ILifecycleViewModelWithResultHandler fromViewModel, DateTimePickerParameters parameters);

        void NavigateToMaintenance(MaintenanceParameters parameters);

        void NavigateToMaintenance(EntryViewModelBase fromViewModel, MaintenanceParameters parameters);
    }
}
