/*
 * Screen model with two commands that both close the screen through NavigateBack and hand back an
 * empty MealNotMadeResult. Continue reports Ok and Return reports Canceled, so the caller tells
 * the two choices apart only by the result code.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Presentation.Navigation;

namespace WelneRo.Mitenex.Presentation.ViewModels.MealNotMade
{
    public class MealNotMadeViewModel : LifecycleViewModel,
        ILifecycleViewModelWithResult<MealNotMadeResult>
    {
        private readonly INavigationService _navigationService;

        public MealNotMadeViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public Command ContinueCommand => CommandProvider.Get(Continue, null, nameof(ContinueCommand));

        public Command ReturnCommand => CommandProvider.Get(Return, null, nameof(ReturnCommand));

        /// <summary>
        /// Both commands go through here, so every close passes this view model as the source of
        /// the back navigation.
        /// </summary>
        public void SetResult(ResultCode resultCode, MealNotMadeResult result)
        {
            _navigationService.NavigateBack<MealNotMadeResult>(this, resultCode, result);
        }

        private void Continue()
        {
            SetResult(ResultCode.Ok, new MealNotMadeResult());
        }

        private void Return()
        {
            SetResult(ResultCode.Canceled, new MealNotMadeResult());
        }
    }
}
