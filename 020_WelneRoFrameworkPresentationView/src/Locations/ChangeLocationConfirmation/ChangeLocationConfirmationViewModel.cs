/*
 * Backs the location confirmation pop-up. It fills LocationSettings from the navigation parameters
 * with short info, then loads the location by id and switches to full info when the load succeeds.
 * Its commands hand work to the interactor (order configuration, location details) or to the
 * navigation service (close), and StartOrder closes the screen with an Ok confirmation. Results
 * from child screens reach HandleResult and are routed through the interactor. The two SetResult
 * overloads decide what goes back to the previous screen, depending on whether this screen was
 * opened to confirm a location.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettings;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using static WelneRo.Framework.Presentation.Views.Locations.LocationSettings.LocationSettingsViewModel;

namespace WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation
{
    public class ChangeLocationConfirmationViewModel :
        LifecycleViewModelBase<ChangeLocationConfirmationParameters>, ILifecycleViewModelWithResult<SelectLocationFlowResult>, ILifecycleViewModelWithResult<StartOrderConfigurationConfirmationResult>, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus
    {
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly ILocationService _locationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IChangeLocationConfirmationInteractor _changeLocationConfirmationInteractor;
        private long _locationId;
        private string _externalId;
        private bool _isConfirmLocation;
        /// <summary>
        /// This id is separate from the interactor's own request id. It is used only when opening
        /// location details.
        /// </summary>
        private readonly string _requestId;

        public LocationSettingsViewModel LocationSettings { get; }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Command ChangeLocationCommand =>
            CommandProvider.Get(ChangeLocation);

        public Command CloseCommand =>
            CommandProvider.Get(ClosePopUp);

        public Command ShowLocationInfoCommand =>
            CommandProvider.Get(ShowLocationInfo);

        public Command StartOrderCommand =>
            CommandProvider.Get(StartOrder);

        public ChangeLocationConfirmationViewModel(
            ILocationsNavigationService locationsNavigationService,
            ILocationService locationService,
            IOperationFactory operationFactory,
            ILoggerFactory logger,
            IChangeLocationConfirmationInteractor changeLocationConfirmationInteractor)
        {
            _requestId = Guid.NewGuid().ToString();
            _locationsNavigationService = locationsNavigationService;
            _locationService = locationService;
            _operationFactory = operationFactory;
            _logger = logger.CreateLogger<ChangeLocationConfirmationViewModel>();
            _changeLocationConfirmationInteractor = changeLocationConfirmationInteractor;
            // The view model hands itself to the interactor here and again in OnActivate, so the
            // interactor has it as context before any command runs.
            _changeLocationConfirmationInteractor.Init(this);
            // Passes ShowLocationInfo as a callback, so the settings view can open the details
            // screen.
            LocationSettings = new LocationSettingsViewModel(ShowLocationInfo);
        }

        public override async Task InitializeAsync(
            ChangeLocationConfirmationParameters parameters,
            bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            
            // With null parameters nothing is shown or loaded, and _isConfirmLocation stays false.
            if (parameters != null)
            {
                LocationSettings.SetShortInfo(parameters);
                LocationSettings.IsConfirmLocation = parameters.IsConfirmLocation;
                _isConfirmLocation = parameters.IsConfirmLocation;
            }

            // A LocationId of 0 means there is nothing to load, so only the short info appears.
            if (parameters != null && parameters.LocationId != 0)
            {
                // Loads without forcing a refresh. A failure is only logged at debug level, so the
                // short info stays on screen.
                await _operationFactory.Create(this)
                    .WithExpressionAsync(
                        cancelToken => _locationService.GetLocationByIdAsync(parameters.LocationId, forceRefresh: false, cancelToken))
                    .OnSuccess(HandleLocationResult)
                    .OnError<Exception>(error => _logger.LogDebug(error.Exception.FormatForLog($"Failed data loading {nameof(ChangeLocationConfirmationViewModel)}, Location id: {parameters.LocationId}")))
                    .ExecuteAsync();
            }
        }
        
        protected override void OnActivate()
        {
            base.OnActivate();
            _changeLocationConfirmationInteractor.Init(this);
        }

        private void HandleLocationResult(Location location)
        {
            // A null location leaves _locationId at 0 and _externalId at null, and
            // ShowLocationInfo then sends those values.
            if (location != null)
            {
                var locationInfo = LocationInfoViewModel.Create(location);
                _locationId = locationInfo.Id;
                _externalId = locationInfo.ExternalId;
                LocationSettings.SetFullInfo(locationInfo);
            }
        }

        private void ClosePopUp()
        {
            _locationsNavigationService.NavigateBack(this);
        }

        private void ChangeLocation()
        {
            _changeLocationConfirmationInteractor.RequestOrderConfiguration();
        }

        private void ShowLocationInfo() => 
            _changeLocationConfirmationInteractor.ShowLocationInfo(_requestId, _locationId, _externalId);

        /// <summary>
        /// Reaches the StartOrderConfigurationConfirmationResult overload of SetResult, which
        /// navigates back with this result.
        /// </summary>
        private void StartOrder()
        {
            var result = new StartOrderConfigurationConfirmationResult(true);
            SetResult(ResultCode.Ok, result);
        }

        /// <summary>
        /// Callers cannot await this method. When the interactor claims the result (an Ok selection
        /// carrying its own request id), the screen closes through StartOrder with a confirmed
        /// result.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            var isHandled = await _changeLocationConfirmationInteractor.HandleAsync(resultCode, result, null);

            if (isHandled)
            {
                StartOrder();
            }
        }

        public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
        {
            // After cancellation nothing is navigated. Otherwise, for example, when confirming
            // with Ok the caller receives StartOrderConfigurationConfirmationResult(true), and for
            // a Cancel code it receives the selection result unchanged.
            if (LifecycleCancellationToken.IsCancellationRequested) { return; }

            // when location is being confirmed we have to return result that user can start order config,
            // when location is not being confirmed we have to return result that location should be changed
            if (_isConfirmLocation && resultCode == ResultCode.Ok)
            {
                _locationsNavigationService.NavigateBack(
                    this,
                    resultCode,
                    new StartOrderConfigurationConfirmationResult(_isConfirmLocation));
            }
            else
            {
                _locationsNavigationService.NavigateBack(this, resultCode, result);
            }
        }

        public void SetResult(ResultCode resultCode, StartOrderConfigurationConfirmationResult result)
        {
            // Forwards the code and result as they are. Unlike the other overload, it does not
            // depend on _isConfirmLocation.
            if (LifecycleCancellationToken.IsCancellationRequested) { return; }

            _locationsNavigationService.NavigateBack(this, resultCode, result);
        }
    }
}
