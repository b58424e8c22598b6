/*
 * Base for onboarding pages that send their two commands to a shared mediator. Next awaits the
 * overridable OnNextAsync and advances the mediator only when it returns true, so a page can hold
 * the user back before moving on. Skip records an analytics event and tells the mediator to skip
 * onboarding.
 */
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    public class OnboardingPageViewModelBase : LifecycleViewModelBase
    {
        #region Properties
        #region Locals
        private IOnboardingMediator _onboardingMediator;
        #endregion
        #endregion

        #region Ctor
        public OnboardingPageViewModelBase(IOnboardingMediator onboardingMediator)
        {
            _onboardingMediator = onboardingMediator;
        }
        #endregion

        #region Commands
        public Command SkipCommand => CommandProvider.Get(Skip);

        public Command NextCommand => CommandProvider.GetForAsync(NextAsync);
        #endregion

        #region Virtual methods
        /// <summary>
        /// The default always allows advancing; overrides return false to stay on the page.
        /// </summary>
        protected virtual async Task<bool> OnNextAsync()
        {
            return await Task.FromResult(true);
        }

        protected virtual void OnSkip()
        {
        }
        #endregion

        #region Methods
        private async Task NextAsync()
        {   
            // A false result leaves the page where it is and does not touch the mediator.
            if (await OnNextAsync())
            {
                _onboardingMediator.NavigateToNextPage();
            }
        }

        private void Skip()
        {
            Analytics.Current.TrackOnboardingSkip();
            _onboardingMediator.SkipOnboarding();
        }
        #endregion
    }
}
