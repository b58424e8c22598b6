/*
 * Binds the order-configuration interactor to this screen during Initialize. A command starts the
 * location flow in pickup mode, and HandleResult reacts when that flow returns. The interactor
 * must already be bound when a result arrives, because HandleResult hands the result to it before
 * anything else. State changes in a fixed order: the order configuration is applied first, then
 * the onboarding flag is set, then navigation happens.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Locations.OrderType;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Presentation.ViewModels.Onboarding
{
    /// <summary>
    /// Onboarding's last step: the user picks a preferred pickup location. Once the location flow
    /// returns one, it becomes the order's location, onboarding counts as passed and the welcome
    /// screen opens at the menu in place of this one. Cancelling leaves onboarding open.
    /// </summary>
    public class PreferredLocationViewModel : LifecycleViewModelBase, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IChangeOrderConfigurationInteractor _changeOrderConfigurationInteractor;
        private readonly ILogger _logger;

        public PreferredLocationViewModel(
            INavigationService navigationService,
            ILocationsNavigationService locationsNavigationService,
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            IGeolocationService geolocationService,
            IApplicationContextService applicationContextService,
            IChangeOrderConfigurationInteractor changeOrderConfigurationInteractor)
        {
            _navigationService = navigationService;
            _locationsNavigationService = locationsNavigationService;
            _operationFactory = operationFactory;
            _applicationContextService = applicationContextService;
            _changeOrderConfigurationInteractor = changeOrderConfigurationInteractor;
            // The logger uses this type as its category.
            _logger = loggerFactory.CreateLogger<PreferredLocationViewModel>();
        }

        public Command NavigateToSelectLocationCommand => CommandProvider.Get(NavigateToSelectLocation, nameof(NavigateToSelectLocationCommand));

        public override void Initialize(bool recreated)
        {
            base.Initialize(recreated);

            // The interactor receives this view model and then the operation factory. Both must be
            // set before HandleAsync runs in HandleResult.
            _changeOrderConfigurationInteractor.Init(this);
            _changeOrderConfigurationInteractor.SetOperationFactory(_operationFactory);
        }

        public async void HandleResult(ResultCode resultCode, Result result)
        {
            // Any other result code, or any result that is not a location-flow result, returns
            // here without changing state.
            if (resultCode != ResultCode.Ok || !(result is SelectLocationFlowResult))
            {
                return;
            }

            // This call is awaited, so the onboarding flag is set only after it completes. If it
            // throws, the flag stays unset and no navigation happens.
            await _changeOrderConfigurationInteractor.HandleAsync(resultCode, result);
            _applicationContextService.SetIsOnboardingPassed(true);
            _logger.LogInformation("Preferred location chosen; onboarding passed.");

            // The side bar gets null as its constructor argument, and its welcome screen is told
            // to scroll to the menu.
            var sideBarParameters = new SideBarParameters(null)
            {
                WelcomeParameters = new WelcomeParameters { ShouldScrollToMenu = true }
            };
            // The side bar is opened from this screen first and this screen is popped afterwards,
            // so the side bar takes its place.
            _navigationService.NavigateToSideBar(this, sideBarParameters);
            _navigationService.NavigateBack(this);
        }

        private void NavigateToSelectLocation()
        {
            // Each start passes a new GUID string as the first argument, so two starts never share
            // it. The mode is always pickup with the default selection options.
            var parameters = new LocationsParameters(Guid.NewGuid().ToString(), OrderTypeMode.PickUp, LocationSelectOptions.Default);
            _locationsNavigationService.StartLocationSelectionFlow(this, parameters);
        }
    }
}
