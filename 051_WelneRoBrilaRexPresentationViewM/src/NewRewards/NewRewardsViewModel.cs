/*
 * Screen model for the new-rewards introduction. On initialization it builds three fixed slides
 * from resource strings and images and exposes them through NewRewardsItems. Both the skip and
 * next commands run SkipAsync. SkipAsync picks the next screen from two facts: whether a session
 * can be loaded and whether onboarding was already passed. No session leads to Welcome. A session
 * leads to Main if onboarding was passed, and to Onboarding if it was not.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.NewItem;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging;
using ImageDescriptor = WelneRo.BrilaRex.Presentation.ViewModels.Shared.ImageDescriptor;

namespace WelneRo.BrilaRex.Presentation.ViewModels.NewRewards
{
    public class NewRewardsViewModel : LifecycleViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly IApplicationContextService _applicationContextService;
        private readonly ILogger<NewRewardsViewModel> _logger;
        private NewFeaturesItemsViewModel _NewRewardsItems;

        public NewRewardsViewModel(INavigationService navigationService, ISessionInfoContainer sessionInfoContainer, IApplicationContextService applicationContextService, ILoggerFactory loggerFactory)
        {
            _navigationService = navigationService;
            _sessionInfoContainer = sessionInfoContainer;
            _applicationContextService = applicationContextService;
            // Requires a non-null logger factory, because CreateLogger is called on it here.
            _logger = loggerFactory.CreateLogger<NewRewardsViewModel>();
        }

        public NewFeaturesItemsViewModel NewRewardsItems
        {
            get => _NewRewardsItems;
             private set {
                // The object is compared by reference, and InitializeAsync always creates a new
                // one, so each initialization raises a change notification.
                if(Equals(_NewRewardsItems,value)){ return;}
                _NewRewardsItems = value;
                RaisePropertyChanged();
            }
        }
        public Command SkipCommand => CommandProvider.GetForAsync(SkipAsync);
        public Command NextCommand => CommandProvider.GetForAsync(SkipAsync);
        public override async Task InitializeAsync(bool recreated)
        {
            // Base initialization runs before the slides are built.
            await base.InitializeAsync(recreated);
            // The slides appear in this order: first, second, then third reward.
            var newItemViewModels = new System.Collections.Generic.List<NewItemViewModel>
            {
                new NewItemViewModel(Strings.NewRewards_First_Reward_Header_Text, Strings.NewRewards_First_Reward_Description_Text, ImageDescriptor.NewRewardsFirstImage),
                new NewItemViewModel(Strings.NewRewards_Second_Reward_Header_Text, Strings.NewRewards_Second_Reward_Description_Text, ImageDescriptor.NewRewardsSecondImage),
                new NewItemViewModel(Strings.NewRewards_Third_Reward_Header_Text, Strings.NewRewards_Third_Reward_Description_Text, ImageDescriptor.NewRewardsThirdImage)
            };
            // This also runs when the screen is recreated and replaces any earlier collection.
            NewRewardsItems = new NewFeaturesItemsViewModel(newItemViewModels);
        }
        
        private async Task SkipAsync()
        {
            // Starting from null lets a failed lookup fall through to the Welcome branch below.
            SessionInfo sessionInfo = null;
            try
            {
                // Any exception from the lookup is caught and treated the same as having no
                // session.
                sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync();
            }
            catch (Exception)
            {
            }
            if (sessionInfo is null)
            {
                _navigationService.NavigateToWelcome(this);
                return;
            }
            // This flag is read only when a session exists.
            bool isOnboardingPassed = _applicationContextService.GetIsOnboardingPassed();
            if (isOnboardingPassed)
            {
                _navigationService.NavigateToMain(this);
            }
            else
            {
                _navigationService.NavigateToOnboarding(this);
            }
        }
    }
}
