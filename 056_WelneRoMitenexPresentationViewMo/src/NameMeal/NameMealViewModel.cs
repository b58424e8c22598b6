/*
 * Both commands close the screen with an Ok result that carries the input's current text as typed,
 * which may be empty. They differ only in the navigation flag: Continue sets NavigateToCart and
 * OrderMore sets NavigateToWelcome.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Mitenex.Common.Resources;
using WelneRo.Mitenex.Presentation.Navigation;

namespace WelneRo.Mitenex.Presentation.ViewModels.NameMeal
{
    /// <summary>
    /// Asks for a name for the meal before it goes into the basket; the customer then continues to
    /// the basket or goes on ordering.
    /// </summary>
    public class NameMealViewModel : LifecycleViewModel, ILifecycleViewModelWithResult<NameMealResult>
    {
        private readonly INavigationService _navigationService;

        public NameMealViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <summary>
        /// The input is created once per view model. It is named after its own property and gets
        /// its title and helper text from resources.
        /// </summary>
        public TextInputViewModel NameMealTextInputViewModel { get; } = new TextInputViewModel(nameof(NameMealTextInputViewModel), Strings.NameMeal_Name_Title)
        {
            HelperText = Strings.NameMeal_Name_HelperText
        };

        public Command ContinueCommand => CommandProvider.Get(Continue, null, nameof(ContinueCommand));

        public Command OrderMoreCommand => CommandProvider.Get(OrderMore, null, nameof(OrderMoreCommand));

        /// <summary>
        /// Returning goes through the navigation service, which hands the code and the result back
        /// to the opening screen.
        /// </summary>
        public void SetResult(ResultCode resultCode, NameMealResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        private void Continue()
        {
            SetResult(ResultCode.Ok, new NameMealResult(NameMealTextInputViewModel.Text, true, false));
        }

        private void OrderMore()
        {
            SetResult(ResultCode.Ok, new NameMealResult(NameMealTextInputViewModel.Text, false, true));
        }
    }
}
