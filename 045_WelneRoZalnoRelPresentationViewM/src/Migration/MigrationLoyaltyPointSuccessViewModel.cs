/*
 * Backs the success screen shown after the loyalty-point migration. Initialize copies the
 * onboarding flag from its parameters. The thanks command later reads that copy to choose between
 * onboarding-or-home navigation and plain home navigation.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.Navigation;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Migration
{
    public class MigrationLoyaltyPointSuccessViewModel : LifecycleViewModel<MigrationLoyaltyPointParameters>
    {
        #region Fields
        private readonly INavigationService _navigationService;
        private bool _withOnboadringFlow;
        #endregion

        #region Ctor
        public MigrationLoyaltyPointSuccessViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }
        #endregion

        public Command ThanksCommand => CommandProvider.Get(NavigateNext);

        public override void Initialize(MigrationLoyaltyPointParameters parameters, bool recreated)
        {
            base.Initialize(parameters, recreated);
            // Missing parameters count as false, so the thanks action then goes straight home.
            _withOnboadringFlow = parameters?.IsOnboardingFlow ?? false;
        }
        
        private void NavigateNext()
        {
            // Initialize must run first; until it does, the flag stays false.
            if (_withOnboadringFlow)
            {
                _navigationService.NavigateToOnboardingOrHome(this);
            }
            else
            {
                _navigationService.NavigateToHome();
            }
        }
    }
}
