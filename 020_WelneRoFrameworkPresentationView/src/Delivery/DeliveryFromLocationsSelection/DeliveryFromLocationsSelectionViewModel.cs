/*
 * Searches for the locations that can deliver to an address given in the parameters, shows them,
 * and lets the user choose one as the dispatch source for an order. InitializeAsync stores the
 * request id and parameters first, and the later command handlers read both. Choosing a location
 * loads or creates the order configuration kept under that request id, fills in dispatch details,
 * saves it back and navigates back with an Ok result. Going back without choosing returns a
 * Canceled result, and the details command opens a location's details screen.
 */
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Delivery;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Locations.LocationDetails;
using WelneRo.Framework.Presentation.Views.Locations.LocationList;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection
{
    public class DeliveryFromLocationsSelectionViewModel : LifecycleViewModelBase<DeliveryFromLocationsSelectionParameters>,
        ILifecycleViewModelWithResultHandler,
        ILifecycleViewModelWithResult<SelectLocationFlowResult>,
        IViewModelWithLoadingStatus
    {
        private readonly FlexiMvvm.Operations.IOperationFactory _operationFactory;
        private readonly ISearchByDeliveryAddressCommand _searchByDeliveryAddressCommand;
        private readonly ILocationsNavigationService _navigationService;
        private readonly IOrderConfigurationContainer _orderConfigurationContainer;

        /// <summary>
        /// Key into the order configuration container and into every result; set in
        /// InitializeAsync, so the commands only work after initialization.
        /// </summary>
        private string _requestId;

        /// <summary>
        /// The collection is refilled as a whole on a successful search and isn't touched when the
        /// search fails.
        /// </summary>
        public ObservableCollection<LocationListItemViewModel> NearbyLocations { get; } = new ObservableCollection<LocationListItemViewModel>();
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public DeliveryFromLocationsSelectionViewModel(
            FlexiMvvm.Operations.IOperationFactory operationFactory,
            ISearchByDeliveryAddressCommand searchByDeliveryAddressCommand,
            ILocationsNavigationService navigationService,
            IOrderConfigurationContainer orderConfigurationContainer)
        {
            _operationFactory = operationFactory;
            _searchByDeliveryAddressCommand = searchByDeliveryAddressCommand;
            _navigationService = navigationService;
            _orderConfigurationContainer = orderConfigurationContainer;
        }

        private string _title;
        public string Title
        {
            get => _title;
            private set
            {
                // The ordinal comparison skips the change notification when the same title is set
                // again.
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Kept so that SelectLocationAsync can later build the delivery address from the same
        /// values that were searched with.
        /// </summary>
        private DeliveryFromLocationsSelectionParameters _deliveryFromLocationsSelectionParameters;
        private DeliveryFromLocationsSelectionParameters DeliveryFromLocationsSelectionParameters
        {
            get => _deliveryFromLocationsSelectionParameters;
            set
            {
                if (Equals(_deliveryFromLocationsSelectionParameters, value))
                    return;
                _deliveryFromLocationsSelectionParameters = value;
                RaisePropertyChanged(nameof(DeliveryFromLocationsSelectionParameters));
            }
        }

        public Command<LocationListItemViewModel> SelectLocationCommand => CommandProvider.GetForAsync<LocationListItemViewModel>(SelectLocationAsync);
        public Command<LocationListItemViewModel> StoreDetailsCommand => CommandProvider.Get<LocationListItemViewModel>(StoreDetailsAction);
        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public override async Task InitializeAsync(DeliveryFromLocationsSelectionParameters parameters, bool recreated)
        {
            // The base initialization runs first, before this view model stores anything of its
            // own.
            await base.InitializeAsync(parameters, recreated);

            _requestId = parameters.RequestId;
            DeliveryFromLocationsSelectionParameters = parameters;

            Title = Strings.Locations_Title_Text;

            var deliveryAddressRequest = new SearchDeliveryAddressRequest(
                address: parameters.Address,
                city: parameters.City,
                zipCode: parameters.ZipCode);

            // The search runs through an operation with a loading notification; UpdateLocations is
            // called only on success and gets the response.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken =>
                {
                    return _searchByDeliveryAddressCommand.Invoke(deliveryAddressRequest, cancellationToken);
                })
                .OnSuccess(UpdateLocations)
                .ExecuteAsync();
        }

        private void UpdateLocations(SearchDeliveryAddressResponse response)
        {
            // Each short location in the response becomes one list item. An empty response leaves
            // the list empty, which clears any earlier results.
            var locationViewModels = response.LocationsToDeliverFrom
                .Select(x =>
                    new LocationListItemViewModel(LocationShortMapper.ToLocation(x)))
                .ToList();

            NearbyLocations.ReplaceWith(locationViewModels);
        }

        private async Task SelectLocationAsync(LocationListItemViewModel selectedItem)
        {
            // If nothing is stored under the request id, a new OrderConfiguration is created.
            // RequestId is then set on it because a fresh one would not carry the id.
            var orderConfiguration = await _orderConfigurationContainer.GetOrCreateValueAsync(_requestId, () => new OrderConfiguration());
            orderConfiguration.RequestId = _requestId;

            orderConfiguration.DeliveryInfo.DeliveryMode = DeliveryMode.Dispatch;

            // The address comes from the screen parameters and not from the chosen location,
            // because it is the customer's delivery address; the location only supplies id, name
            // and address below.
            var address = new DeliveryAddress(0)
            {
                City = DeliveryFromLocationsSelectionParameters.City,
                StreetAddress = DeliveryFromLocationsSelectionParameters.Address,
                Building = DeliveryFromLocationsSelectionParameters.Building,
                ZipCode = DeliveryFromLocationsSelectionParameters.ZipCode,
                Apartment = DeliveryFromLocationsSelectionParameters.Apartment,
                Floor = DeliveryFromLocationsSelectionParameters.Floor
            };

            orderConfiguration.DeliveryInfo.DispatchInfo = new DispatchInfo(address);
            orderConfiguration.LocationId = selectedItem.LocationInfo.Id;
            orderConfiguration.LocationName = selectedItem.LocationInfo.Name;
            orderConfiguration.LocationAddress = selectedItem.LocationInfo.Address;

            // The changed configuration is saved under the same key, so later steps of the flow
            // see the dispatch mode, address and chosen location.
            await _orderConfigurationContainer.SetValueAsync(_requestId, orderConfiguration);

            var result = new SelectLocationFlowResult(
                _requestId,
                selectedItem.LocationInfo.Id,
                selectedItem.LocationInfo.Name,
                selectedItem.LocationInfo.Address,
                DeliveryMode.Dispatch.Id);

            // Ok tells the caller that a location was chosen; the result repeats the location
            // fields and the dispatch mode id.
            SetResult(ResultCode.Ok, result);
        }

        public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
        {
            // Both the choose path and the back path end here, so navigating back is the only way
            // this screen hands over a result.
            _navigationService.NavigateBack(this, resultCode, result);
        }

        private void StoreDetailsAction(LocationListItemViewModel item)
        {
            var location = item.LocationInfo;
            // Items without location info are ignored, because the details screen needs the
            // location's id and external id.
            if (location == null)
                return;

            var parameters = new LocationDetailsParameters(_requestId, location.Id, location.ExternalId);
            _navigationService.NavigateToLocationDetails(this, parameters);
        }

        private void NavigateBack()
        {
            // The canceled result is built only from an empty string and leaves out this screen's
            // request id.
            var result = new SelectLocationFlowResult(string.Empty);
            SetResult(ResultCode.Canceled, result);
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
        }
    }
}
