/*
 * Onboarding page that asks the user for a preferred location. Allowing location services
 * subscribes to geolocation events. Then, depending on permissions and availability, it opens the
 * map flow, opens system settings, or asks the service to resolve location issues; a later
 * permission callback can then open the map. The map flow returns through HandleResult. A chosen
 * restaurant id unsubscribes from geolocation and advances onboarding through the base
 * NextCommand. Flags track the subscription, a pending permission request, whether the next
 * attempt goes to settings, and whether the map is already open.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Common;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Infrastructure.Dialogs;
using WelneRo.ZalnoRel.Presentation.Navigation;
using FlexiMvvm.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using WelneRo.ZalnoRel.Application.Services;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    public class PreferredLocationViewModel : OnboardingPageViewModelBase, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus, ILocationAwareHandler
    {
        #region Fields
        private readonly IDispatchFlowNavigationService _navigationService;
        private readonly IGeolocationService _geolocationService;
        private readonly IFavoriteLocationService _favouriteLocationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserDialog _userDialog;
        private readonly ILogger _log;

        /// <summary>
        /// Set while the map flow is open and cleared when its result arrives, so repeated triggers
        /// open it only once.
        /// </summary>
        private bool _isNavigated;
        private bool _isSubscribed;
        
        /// <summary>
        /// True only between asking the service to resolve issues and the next permission callback.
        /// </summary>
        private bool _isAwaitingPermissionGrant;
        /// <summary>
        /// Set after a callback reports permission denied; the next allow tap then opens settings
        /// instead of asking again.
        /// </summary>
        private bool _goSettingsNextTime;
        private long? _selectedLocationId;
        #endregion

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } =
            new ActivityIndicatorViewModel();
        
        #region Ctor
        public PreferredLocationViewModel(IDispatchFlowNavigationService navigationService,
            IGeolocationService geolocationService,
            IFavoriteLocationService favouriteLocationService,
            IOperationFactory operationFactory,
            IUserDialog userDialog,
            ILoggerFactory loggerFactory,
            IOnboardingMediator onboardingMediator): base(onboardingMediator)
        {
            _navigationService = navigationService;
            _geolocationService = geolocationService;
            _favouriteLocationService = favouriteLocationService;
            _operationFactory = operationFactory;
            _userDialog = userDialog;
            _log = loggerFactory.CreateLogger(nameof(PreferredLocationViewModel));
        }
        #endregion

        #region Commands
        public Command AllowLocationServicesCommand =>
            CommandProvider.GetForAsync(OnAllowLocationServicesAsync);

        public Command OpenLocationSettings => CommandProvider.Get(NavigateToLocationSettings);

        public Command OpenMap => CommandProvider.Get(SearchManuallyAction);
        #endregion

        #region Properties
        public long? SelectedLocationId
        {
            get => _selectedLocationId;
            private set
            {
                if (Equals(SelectedLocationId, value))
                {
                    return;
                }

                _selectedLocationId = value;
                RaisePropertyChanged(nameof(SelectedLocationId));
            }
        }
        #endregion

        #region Actions
        public void TrackAllowButtonClick()
        {
            Analytics.Current.TrackLocationOnboardingAutoSearch();
        }
        #endregion

        #region Methods
        private async Task OnAllowLocationServicesAsync()
        {
            TrackAllowButtonClick();

            Analytics.Current.TrackLocationOnboardingStart(Strings.Onboarding_Default_Location_Allow_Location_Services);

            // Subscribes at most once, however many times the command runs.
            if (!_isSubscribed)
            {
                _isSubscribed = true;
                _geolocationService.SubscribeLocationHandler(this);
            }

            if (_geolocationService.AreLocationTrackingPermissionsGranted())
            {
                NavigateToMapAction();
            }
            else if (!_geolocationService.IsLocationTrackingAvailable())
            {
                // When location tracking is unavailable, the command still goes to the map, just
                // as with granted permissions.
                NavigateToMapAction();
            }
            else if (_goSettingsNextTime)
            {
                NavigateToLocationSettings();
            }
            else
            {
                // Marked before awaiting, so a permission callback that arrives during the request
                // is treated as the answer to it.
                _isAwaitingPermissionGrant = true;
                await _geolocationService.TryResolveLocationIssuesIfNeededAsync();
            }
        }

        /// <summary>
        /// Called when the map flow returns; only an Ok result that carries an OrderOptionResult
        /// yields a restaurant id.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Cleared first so that a cancelled or different result leaves no id from an earlier
            // pick.
            SelectedLocationId = default(long?);
            if (resultCode == ResultCode.Ok && result is OrderOptionResult orderOptionResult)
            {
                SelectedLocationId = orderOptionResult.RestaurantId;
            }

            if (SelectedLocationId.HasValue)
            {
                NavigateNextOnboardingStep();
            }
            
            // Reset after every result, so a later tap can open the map again.
            _isNavigated = false;
        }

        public void OnLocationChanged(Point p)
        {
        }

        public void OnLocationPermissionChanged(bool isGeolocationAllowed)
        {
            // Opens the map only if this callback answers a request made by the allow command and
            // permission is now granted; it asks the service again rather than trusting the
            // argument.
            bool isGrantedLater = _isAwaitingPermissionGrant && _geolocationService.AreLocationTrackingPermissionsGranted();
            _isAwaitingPermissionGrant = false;

            // Example: a denied answer sets this to true, so the next allow tap goes to settings;
            // a later granted answer clears it.
            _goSettingsNextTime = !isGeolocationAllowed;

            if (isGrantedLater)
            {
                NavigateToMapAction();
            }
        }

        private void SearchManuallyAction()
        {
            Analytics.Current.TrackLocationOnboardingManualSearch();
            Analytics.Current.TrackLocationOnboardingStart(Strings.Onboarding_Default_Location_Search_Locations_Manually);
            NavigateToMapAction();
        }

        private void NavigateToMapAction()
        {
            //We want to avoid opening MapLocation screen several times
            if (_isNavigated)
            {
                return;
            }
            
            _isNavigated = true;
            var parameters = new MapLocationsViewModelParameters
            {
                StartFromMap = true,
                IgnoreOptionsChoosing = true,
                SaveToFavorites = true
            };
            
            _navigationService.StartFlowFromMap(this, parameters);
        }

        private void NavigateToLocationSettings()
        {
            Analytics.Current.TrackLocationOnboardingAutoSearch();
            _geolocationService.ShowLocationSettings();
        }

        protected override void OnSkip()
        {
            base.OnSkip();
            UnsubscribeGeolocationUpdates();
        }

        private void NavigateNextOnboardingStep()
        {
            UnsubscribeGeolocationUpdates();
            // Runs the base next logic, which advances the mediator when OnNextAsync allows it.
            NextCommand?.Execute();
        }

        private void UnsubscribeGeolocationUpdates()
        {
            if (_isSubscribed)
            {
                _isSubscribed = false;
                // The flag is cleared first, so repeated calls unsubscribe only once.
                _geolocationService.UnsubscribeLocationAwareHandler(this);
            }
        }
        #endregion

    }
}
