/*
 * Declares shared app navigation: back with or without a result constrained to Result, a date
 * picker and special instructions that require a result-handling source, and moves to the side
 * bar, home, welcome and update-required screens.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.DatePicker;
using WelneRo.Framework.Presentation.Views.SpecialInstructions;

namespace WelneRo.Framework.Presentation.Navigation
{
    public interface INavigationService
    {
        void NavigateBack(ILifecycleViewModel fromViewModel);
        void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result)
            where TResult : Result;
        void NavigateToDatePicker(ILifecycleViewModelWithResultHandler fromViewModel, DatePickerParameters parameters);

        void NavigateToSideBar(ILifecycleViewModel fromViewModel);
        void NavigateToHome(ILifecycleViewModel fromViewModel);
        /// <summary>
        /// Welcome and update-required take no source view model.
        /// </summary>
        void NavigateToWelcome();
        void NavigateToUpdateRequired();

        void NavigateToSpecialInstructions(ILifecycleViewModelWithResultHandler fromViewModel, SpecialInstructionsParameters parameters);
    }
}
