/*
 * Backs the screen where a chosen delivery address gets its extra details (apartment, floor,
 * building name and a label) before the flow returns. InitializeAsync reads whether the user is a
 * guest, then copies the navigation parameters into private state in New or Update mode.
 * ContinueCommand either saves the address through the create command and then writes the order,
 * or writes the order directly. Writing the order stores an OrderConfiguration under RequestId and
 * navigates back with Ok. NavigateBackCommand returns Canceled with an empty request id.
 */
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Delivery;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryDetails
{
    public class DeliveryDetailsViewModel :
        LifecycleViewModelBase<DeliveryDetailsParameters>,
        ILifecycleViewModelWithResult<SelectLocationFlowResult>,
        IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Carries the result back to the previous screen; only SetResult uses it.
        /// </summary>
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ICreateDeliveryAddressCommand _createDeliveryAddressCommand;
        /// <summary>
        /// Keyed store of OrderConfiguration objects. RequestId is the key under which this screen
        /// reads and writes the order.
        /// </summary>
        private readonly IOrderConfigurationContainer _orderConfigurationContainer;
        private readonly IUserService _userService;

        public DeliveryDetailsViewModel(
            ILocationsNavigationService locationsNavigationService,
            IOperationFactory operationFactory,
            ICreateDeliveryAddressCommand createDeliveryAddressCommand,
            IOrderConfigurationContainer orderConfigurationContainer,
            IUserService userService)
        {
            _locationsNavigationService = locationsNavigationService.NotNull(nameof(locationsNavigationService));

            _operationFactory = operationFactory.NotNull(nameof(operationFactory));
            _createDeliveryAddressCommand = createDeliveryAddressCommand.NotNull(nameof(createDeliveryAddressCommand));
            _orderConfigurationContainer = orderConfigurationContainer.NotNull(nameof(orderConfigurationContainer));
            _userService = userService.NotNull(nameof(userService));
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Each text input takes its own property name as identifier, plus a localised placeholder.
        /// Their Text values feed both the save request and the order's delivery address.
        /// </summary>
        public TextInputViewModel ApartmentItemViewModel { get; } = new TextInputViewModel(
            nameof(ApartmentItemViewModel),
            Strings.DeliveryDetails_Apartment_Placeholder);

        public TextInputViewModel FloorItemViewModel { get; } = new TextInputViewModel(
            nameof(FloorItemViewModel),
            Strings.DeliveryDetails_Floor_Placeholder);

        public TextInputViewModel BuildingNameItemViewModel { get; } = new TextInputViewModel(
            nameof(BuildingNameItemViewModel),
            Strings.DeliveryDetails_BuildingName_Placeholder);

        public TextInputViewModel AppearAddressNameItemViewModel { get; } = new TextInputViewModel(
            nameof(AppearAddressNameItemViewModel),
            Strings.DeliveryDetails_AddressName_Placeholder);

        private bool _shouldSaveAddress;

        /// <summary>
        /// The address is saved only when this is true and the user is not a guest. Update mode
        /// switches it on.
        /// </summary>
        public bool ShouldSaveAddress
        {
            get => _shouldSaveAddress;

            set
            {
                if (_shouldSaveAddress == value) return;

                _shouldSaveAddress = value;

                RaisePropertyChanged(nameof(ShouldSaveAddress));
            }
        }

        private string _deliveryAddressFullText;

        /// <summary>
        /// Taken from the parameters' FullDeliveryAddress. It is sent as the saved address text and
        /// becomes the order's StreetAddress.
        /// </summary>
        public string DeliveryAddressFullText
        {
            get { return _deliveryAddressFullText; }

            private set
            {
                if (string.Equals(_deliveryAddressFullText, value, StringComparison.Ordinal)) return;

                _deliveryAddressFullText = value;

                RaisePropertyChanged(nameof(DeliveryAddressFullText));
            }
        }

        public Command ContinueCommand => CommandProvider.GetForAsync(ContinueAsync);

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        #region New Delivery Address Data

        /// <summary>
        /// Key into the order configuration container, and the id handed back in the flow result.
        /// Both modes set it.
        /// </summary>
        private string _requestId;

        private string RequestId
        {
            get => _requestId;

            set
            {
                if (string.Equals(_requestId, value, StringComparison.Ordinal)) return;

                _requestId = value;

                RaisePropertyChanged(nameof(RequestId));
            }
        }

        /// <summary>
        /// LocationId, LocationName and LocationAddress are copied onto the order configuration's
        /// location fields when the result is written.
        /// </summary>
        private long _locationId;

        private long LocationId
        {
            get => _locationId;

            set
            {
                if (_locationId == value) return;

                _locationId = value;

                RaisePropertyChanged(nameof(LocationId));
            }
        }

        private string _locationName;

        private string LocationName
        {
            get => _locationName;

            set
            {
                if (string.Equals(_locationName, value, StringComparison.Ordinal)) return;

                _locationName = value;

                RaisePropertyChanged(nameof(LocationName));
            }
        }

        private string _locationAddress;

        private string LocationAddress
        {
            get => _locationAddress;

            set
            {
                if (string.Equals(_locationAddress, value, StringComparison.Ordinal)) return;

                _locationAddress = value;

                RaisePropertyChanged(nameof(LocationAddress));
            }
        }

        /// <summary>
        /// Latitude and longitude feed only the Coordinate in the save request. The order's
        /// DeliveryAddress carries no coordinates.
        /// </summary>
        private double _deliveryAddressLatitude;

        private double DeliveryAddressLatitude
        {
            get => _deliveryAddressLatitude;

            set
            {
                if (_deliveryAddressLatitude == value) return;

                _deliveryAddressLatitude = value;

                RaisePropertyChanged(nameof(DeliveryAddressLatitude));
            }
        }

        private double _deliveryAddressLongitude;

        private double DeliveryAddressLongitude
        {
            get => _deliveryAddressLongitude;

            set
            {
                if (_deliveryAddressLongitude == value) return;

                _deliveryAddressLongitude = value;

                RaisePropertyChanged(nameof(DeliveryAddressLongitude));
            }
        }

        /// <summary>
        /// City and ZipCode go into both the save request and the order's DeliveryAddress.
        /// </summary>
        private string _city;

        private string City
        {
            get => _city;

            set
            {
                if (string.Equals(_city, value, StringComparison.Ordinal)) return;

                _city = value;

                RaisePropertyChanged(nameof(City));
            }
        }

        private string _zipCode;

        private string ZipCode
        {
            get => _zipCode;

            set
            {
                if (string.Equals(_zipCode, value, StringComparison.Ordinal)) return;

                _zipCode = value;

                RaisePropertyChanged(nameof(ZipCode));
            }
        }

        #endregion

        private bool _isGuest;

        /// <summary>
        /// Read once from the user service during initialisation. A guest never reaches the save
        /// path, whatever ShouldSaveAddress says.
        /// </summary>
        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value) return;

                _isGuest = value;

                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        public override async Task InitializeAsync(DeliveryDetailsParameters? parameters, bool recreated)
        {
            // The base initialisation runs first, then the guest check, so IsGuest is known before
            // any parameters are applied.
            await base.InitializeAsync(parameters, recreated);

            IsGuest = await _userService.IsGuestAsync();

            // With null parameters only IsGuest is set. A mode other than New or Update leaves the
            // address state untouched apart from the full text.
            if (parameters != null)
            {
                DeliveryAddressFullText = parameters.FullDeliveryAddress;

                if (parameters.Mode == DeliveryDetailsMode.New)
                {
                    SetupNewDeliveryAddressParameters(parameters);
                }
                else if (parameters.Mode == DeliveryDetailsMode.Update)
                {
                    SetupUpdateDeliveryAddressParameters(parameters);
                }
            }
        }

        /// <summary>
        /// Only New mode fills the store and coordinates; in Update mode they stay null or zero,
        /// so the order written later gets an empty store.
        /// </summary>
        private void SetupNewDeliveryAddressParameters(DeliveryDetailsParameters parameters)
        {
            RequestId = parameters.RequestId;

            LocationId = parameters.LocationId;
            LocationName = parameters.LocationName;
            LocationAddress = parameters.LocationAddress;

            City = parameters.City;
            ZipCode = parameters.ZipCode;

            DeliveryAddressLatitude = parameters.DeliveryAddressLatitude;
            DeliveryAddressLongitude = parameters.DeliveryAddressLongitude;
        }

        /// <summary>
        /// Update mode restores the earlier entries into the text inputs and turns
        /// ShouldSaveAddress on. City, zip code and coordinates are not read here.
        /// </summary>
        private void SetupUpdateDeliveryAddressParameters(DeliveryDetailsParameters parameters)
        {
            RequestId = parameters.RequestId;

            ApartmentItemViewModel.Text = parameters.Apartment;
            FloorItemViewModel.Text = parameters.Floor;
            BuildingNameItemViewModel.Text = parameters.BuildingName;

            AppearAddressNameItemViewModel.Text = parameters.Label;

            ShouldSaveAddress = true;
        }

        /// <summary>
        /// Example: a signed-in user with ShouldSaveAddress true saves first, and the order is
        /// written only if the save succeeds. A guest with the same flag goes straight to writing
        /// the order.
        /// </summary>
        private async Task ContinueAsync()
        {
            if (ShouldSaveAddress && !IsGuest)
            {
                await SaveDeliveryAddressAndContinueAsync();
            }
            else
            {
                await SetDeliveryAddressSelectionResultAsync();
            }
        }

        private async Task SaveDeliveryAddressAndContinueAsync()
        {
            // The label and the three detail fields are passed as the inputs' current Text values.
            var saveAddressRequest = new AddUpdateDeliveryAddressInfo(
                DeliveryAddressFullText,
                City,
                ZipCode,
                new Coordinate(DeliveryAddressLatitude, DeliveryAddressLongitude),
                AppearAddressNameItemViewModel.Text,
                BuildingNameItemViewModel.Text,
                ApartmentItemViewModel.Text,
                FloorItemViewModel.Text);

            // The operation is created for this view model with a loading notification. The order
            // is written only on success, so a failed save neither writes the order nor navigates
            // back.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _createDeliveryAddressCommand.Invoke(saveAddressRequest))
                .OnSuccessAsync((result, _) =>
                {
                    // If the screen's lifecycle was cancelled while the save ran, writing the
                    // order and navigating back are both skipped.
                    return LifecycleCancellationToken.IsCancellationRequested
                        ? Task.CompletedTask
                        : SetDeliveryAddressSelectionResultAsync();
                })
                .ExecuteAsync();
        }

        private async Task SetDeliveryAddressSelectionResultAsync()
        {
            // Gets the existing order for RequestId, or a new OrderConfiguration. The delivery
            // choice is therefore merged into any order data already stored under that key.
            var orderConfiguration = await _orderConfigurationContainer
                .GetOrCreateValueAsync(RequestId, () => new OrderConfiguration());

            orderConfiguration.RequestId = RequestId;
            // The delivery mode is set to Dispatch. The dispatch info is replaced with a new
            // address built from this screen's state, overwriting any earlier one.
            orderConfiguration.DeliveryInfo.DeliveryMode = DeliveryMode.Dispatch;
            var deliveryAddress = new DeliveryAddress
            {
                City = City,
                StreetAddress = DeliveryAddressFullText,
                Building = BuildingNameItemViewModel.Text,
                ZipCode = ZipCode,
                Apartment = ApartmentItemViewModel.Text,
                Floor = FloorItemViewModel.Text,
            };
            orderConfiguration.DeliveryInfo.DispatchInfo = new DispatchInfo(deliveryAddress);
            orderConfiguration.LocationId = LocationId;
            orderConfiguration.LocationName = LocationName;
            orderConfiguration.LocationAddress = LocationAddress;

            // The updated order is stored back under RequestId before navigating, so the previous
            // screen can look it up by the id in the result.
            await _orderConfigurationContainer.SetValueAsync(RequestId, orderConfiguration);

            SetResult(ResultCode.Ok, new SelectLocationFlowResult(RequestId));
        }

        private void NavigateBack()
        {
            // Cancelling returns an empty request id, so no order key travels back.
            SetResult(ResultCode.Canceled, new SelectLocationFlowResult(string.Empty));
        }

        /// <summary>
        /// Public entry shared by both exits. It hands the code and result to the navigation
        /// service, which navigates back from this view model.
        /// </summary>
        public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
        {
            _locationsNavigationService.NavigateBack(this, resultCode, result);
        }
    }
}
