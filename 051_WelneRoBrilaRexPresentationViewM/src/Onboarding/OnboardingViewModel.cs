/*
 * Starts onboarding by launching a location-selection flow in pick-up mode. When that flow reports
 * success, it marks onboarding as passed and moves on to the main screen. Continue starts the flow
 * and passes this view model as the caller. HandleResult later receives the flow's outcome, so the
 * two steps happen in that order.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.BrilaRex.Presentation.Navigation;
using System;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Views;
using LocationsParameters = WelneRo.Framework.Presentation.Views.Locations.LocationsParameters;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Onboarding
{
    public class OnboardingViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        private readonly INavigationService _navigationService;
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly IApplicationContextService _applicationContextService;
        /// <summary>
        /// Replaced by a fresh GUID string each time Continue runs, so repeated taps never reuse a
        /// request id.
        /// </summary>
        private string _requestId;

        /// <summary>
        /// View model containing information of activity indicator.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public OnboardingViewModel(INavigationService navigationService, ILocationsNavigationService locationsNavigationService, IApplicationContextService applicationContextService)
        {
            _navigationService = navigationService;
            _locationsNavigationService = locationsNavigationService;
            _applicationContextService = applicationContextService;
        }

        public Command ContinueCommand => CommandProvider.Get(Continue);

        /// <summary>
        /// Only a SelectLocationFlowResult with ResultCode.Ok moves forward. Any other result type
        /// or code is ignored, so the user stays on onboarding and can run Continue again.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (result is SelectLocationFlowResult && resultCode == ResultCode.Ok)
            {
                // The flag is stored before navigating, so the application context already records
                // completion when the main screen opens.
                _applicationContextService.SetIsOnboardingPassed(true);
                _navigationService.NavigateToMain(this);
            }
        }

        private void Continue()
        {
            _requestId = Guid.NewGuid().ToString();
            // The mode is fixed to pick-up with default selection options, whichever screen the
            // flow shows next.
            var locationParams = new LocationsParameters(_requestId, WelneRo.Framework.Presentation.Views.Locations.OrderType.OrderTypeMode.PickUp, LocationSelectOptions.Default);
            _locationsNavigationService.StartLocationSelectionFlow(this, locationParams);
        }
    }
}
