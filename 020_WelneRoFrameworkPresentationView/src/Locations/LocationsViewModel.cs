/*
 * Runs the locations screen, which switches between a list and a map and ends with either a chosen
 * location or a cancel. The constructor registers the instance with the mediator, and the child
 * list and map view models call back into it through the mediator. InitializeAsync copies the
 * parameters into state and hands the order type and options to the select-location interactor.
 * OnActivate then activates that interactor, so InitializeAsync must run first. The flow ends
 * through SetResult, which clears the mediator and navigates back with the result.
 */
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Presentation.Views.Locations.LocationDetails;
using WelneRo.Framework.Presentation.Views.Locations.OrderType;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    public class LocationsViewModel : LifecycleViewModelBase<LocationsParameters>, ILifecycleViewModelWithResult<SelectLocationFlowResult>, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly ILocationsMediator _locationsMediator;
        private readonly ISelectLocationInteractor _selectLocationInteractor;

        private string? _requestId;
        private LocationSelectOptions _selectOptions;
        private LocationsParameters? _parameters;
        private bool _isMapMode;
        private OrderTypeMode _orderType;

        public string Title { get; } = Strings.Locations_Title_Text;

        public Interaction ModeInteraction { get; } = new Interaction();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public LocationsViewModel(
            IOperationFactory operationFactory,
            ILocationsNavigationService locationsNavigationService,
            ILocationsMediator locationsMediator,
            ISelectLocationInteractor selectLocationInteractor)
        {
            _operationFactory = operationFactory;
            _locationsNavigationService = locationsNavigationService;
            _selectLocationInteractor = selectLocationInteractor;
            _locationsMediator = locationsMediator;
            _locationsMediator.SetLocationsViewModel(this);
        }

        public LocationSelectOptions SelectOptions
        {
            get => _selectOptions;
            private set
            {
                if (_selectOptions == value)
                    return;

                _selectOptions = value;

                // Both details commands build their parameters from SelectOptions and OrderType,
                // so they are announced when either value changes.
                RaisePropertyChanged(nameof(NavigateToCachedStoreDetailsCommand));
                RaisePropertyChanged(nameof(NavigateToStoreDetailsCommand));

                RaisePropertyChanged(nameof(SelectOptions));
            }
        }

        public LocationsParameters? Parameters
        {
            get => _parameters;
            private set
            {
                if (Equals(_parameters, value))
                    return;

                _parameters = value;

                RaisePropertyChanged(nameof(Parameters));
            }
        }

        public bool IsMapMode
        {
            get => _isMapMode;
            private set
            {
                if (_isMapMode == value)
                    return;

                _isMapMode = value;

                RaisePropertyChanged(nameof(ChangeModeCommand));
                RaisePropertyChanged(nameof(IsMapMode));
            }
        }

        private OrderTypeMode OrderType
        {
            get => _orderType;
            set
            {
                if (_orderType == value)
                    return;

                _orderType = value;

                RaisePropertyChanged(nameof(NavigateToCachedStoreDetailsCommand));
                RaisePropertyChanged(nameof(NavigateToStoreDetailsCommand));

                RaisePropertyChanged(nameof(OrderType));
            }
        }

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public Command<Location> NavigateToCachedStoreDetailsCommand => CommandProvider.Get<Location>(NavigateToStoreDetailsAction);

        public Command<SelectedLocationInfo> NavigateToStoreDetailsCommand => CommandProvider.Get<SelectedLocationInfo>(NavigateToStoreDetailsAction);

        public Command ChangeModeCommand => CommandProvider.Get(ToggleMode);

        public override async Task InitializeAsync(LocationsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // State is set before the interactor is initialized, because Initialize receives
            // OrderType from the property just assigned.
            OrderType = parameters.OrderType;
            _requestId = parameters.RequestId;
            SelectOptions = parameters.SelectOptions;
            Parameters = parameters;

            _selectLocationInteractor.Initialize(this, OrderType, parameters.SelectOptions);
            _selectLocationInteractor.SetOperationFactory(_operationFactory);

            // The screen starts in list mode. IsMapMode is already false on a fresh instance, so
            // its setter raises nothing here, but SetMapMode still reports to analytics and raises
            // ModeInteraction.
            SetMapMode(false);
        }

        protected override void OnActivate()
        {
            base.OnActivate();

            // LifecycleDisposable is passed with the null-forgiving operator, so it must exist by
            // the time activation runs.
            _selectLocationInteractor.Activate(LifecycleDisposable!);
        }

        private void ToggleMode()
        {
            SetMapMode(!IsMapMode);
        }

        /// <summary>
        /// Every mode change, including the initial one, is tracked in analytics and raises
        /// ModeInteraction so the view can react.
        /// </summary>
        private void SetMapMode(bool isMapMode)
        {
            IsMapMode = isMapMode;
            Application.Analytics.Analytics.Current.TrackLocationChangeMode(isMapMode);
            ModeInteraction.RaiseRequested();
        }

        private void NavigateToStoreDetailsAction(Location location)
        {
            // _requestId is set only by InitializeAsync. Both overloads build the same details
            // parameters; this one reads the ids from LocationInfo and the distance from the
            // Location.
            var args = new LocationDetailsParameters(_requestId!, location.LocationInfo.LocationId, location.LocationInfo.ExternalId, OrderType, SelectOptions, location.Distance);
            _locationsNavigationService.NavigateToLocationDetails(this, args);
        }

        private void NavigateToStoreDetailsAction(SelectedLocationInfo info)
        {
            var args = new LocationDetailsParameters(_requestId!, info.LocationId, info.ExternalId, OrderType, SelectOptions, info.Distance);
            _locationsNavigationService.NavigateToLocationDetails(this, args);
        }

        /// <summary>
        /// The interactor gets the first chance at every returned result. Only when it declines
        /// does an Ok result of type SelectLocationFlowResult get passed up through SetResult; any
        /// other code or result type is ignored.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            if (await _selectLocationInteractor.HandleAsync(resultCode, result))
                return;

            if (resultCode == ResultCode.Ok)
            {
                if (result is SelectLocationFlowResult r)
                {
                    SetResult(resultCode, r);
                }
            }
        }

        public async Task SelectLocationAsync(SelectedLocationInfo locationInfo)
        {
            // A null selection is ignored rather than passed to the interactor.
            if (locationInfo != null)
            {
                await _selectLocationInteractor.SelectLocationAsync(_requestId!, locationInfo);
            }
        }

        private void NavigateBack()
        {
            // Going back ends the flow with Canceled and no result object.
            SetResult(ResultCode.Canceled, null!);
        }

        public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
        {
            // The mediator is cleared first, which also calls Clear on this view model and drops
            // its references, so no child screen can reach this instance through it after it
            // navigates back.
            _locationsMediator.Clear();
            _locationsNavigationService.NavigateBack(this, resultCode, result);
        }

        /// <summary>
        /// The mediator's Clear calls this last. It has no state to reset.
        /// </summary>
        public void Clear()
        {
        }

        public IReadOnlyCollection<DeliveryMode> GetSupportedDeliveryModes()
        {
            // Table-side orders allow only the TableSide delivery mode; every other order type
            // gets an empty list.
            if (OrderType == OrderTypeMode.TableSide)
            {
                return new List<DeliveryMode>()
                {
                    DeliveryMode.TableSide
                };
            }

            return new List<DeliveryMode>();
        }
    }
}
