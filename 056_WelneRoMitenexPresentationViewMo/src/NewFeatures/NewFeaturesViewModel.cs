using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Presentation.Navigation;

namespace WelneRo.Mitenex.Presentation.ViewModels.NewFeatures
{
    /// <summary>
    /// Shown on the first launch of a version. Next goes where start-up would have gone: the side
    /// bar without a session or once onboarding is passed, otherwise the preferred location step.
    /// </summary>
    public class NewFeaturesViewModel : LifecycleViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly IApplicationContextService _applicationContextService;

        public NewFeaturesViewModel(
            INavigationService navigationService,
            ISessionInfoContainer sessionInfoContainer,
            IApplicationContextService applicationContextService)
        {
            _navigationService = navigationService;
            _sessionInfoContainer = sessionInfoContainer;
            _applicationContextService = applicationContextService;
        }

        public Command NextCommand => CommandProvider.GetForAsync(NextAsync, nameof(NextCommand));

        private async Task NextAsync()
        {
            var session = await _sessionInfoContainer.GetSessionInfoAsync();
            if (session == null || _applicationContextService.GetIsOnboardingPassed())
            {
                _navigationService.NavigateToSideBar(this);
            }
            else
            {
                _navigationService.NavigateToPreferredLocation(this);
            }
        }
    }
}
