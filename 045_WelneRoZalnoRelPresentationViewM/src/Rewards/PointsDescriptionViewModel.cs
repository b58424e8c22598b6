/*
 * Backs a points description screen whose only action is a back command; that command asks the
 * navigation service to leave this view model's screen, passing itself and true.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.Navigation;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards
{
    public class PointsDescriptionViewModel : LifecycleViewModel
    {
        private readonly INavigationService _navigationService;

        public PointsDescriptionViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        private void NavigateBack()
        {
            _navigationService.NavigateBack(this, true);
        }
    }
}
