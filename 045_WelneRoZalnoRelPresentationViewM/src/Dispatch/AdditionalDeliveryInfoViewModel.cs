/*
 * Collects the extra delivery details (apartment, floor, company name, address alias) for an
 * address passed in by the dispatch flow, then stores them as the order options. InitializeAsync
 * must run first: it keeps the parameters that SetDeliveryAddressAsync later changes and decides
 * from the guest status whether saving the address is offered. ProceedCommand runs
 * SetDeliveryAddressAsync inside a loading operation and, on success, closes the flow through
 * SetResult. NavigateBackCommand instead returns to the previous screen with a Canceled code.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using System;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch
{
    public class AdditionalDeliveryInfoViewModel : LifecycleViewModel<DeliveryInfoParameters>, ILifecycleViewModelWithResult<Result>, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IDispatchFlowNavigationService _navigationService;
        private readonly IUserService _userService;
        /// <summary>
        /// Assigned in InitializeAsync and read by SetDeliveryAddressAsync, so proceeding before
        /// initialization has no parameters to work with.
        /// </summary>
        private DeliveryInfoParameters _deliveryParameters;
        private readonly IOrderOptionsService _orderOptionsService;
        private readonly ILocationService _locationService;
        private string? _address;
        private bool _isSaveButtonAvailable;
        private string? _apartment;
        private string? _companyName;
        private bool _isNeedToSaveAddress;
        private string? _savedAddressName;
        private string? _floor;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public AdditionalDeliveryInfoViewModel(
            IOperationFactory operationFactory,
            IDispatchFlowNavigationService navigationService,
            IUserService userService,
            IOrderOptionsService orderOptionsService,
            ILocationService locationService)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _userService = userService;
            _orderOptionsService = orderOptionsService;
            _locationService = locationService;
        }

        /// <summary>
        /// Prefilled from the street of the incoming address; the other text fields start empty and
        /// are copied into the address model on proceed.
        /// </summary>
        public string? Address
        {
            get => _address;
            set
            {
                // Ordinal comparison skips change notifications when the same text is set again,
                // including null set over null.
                if (string.Equals(_address, value, StringComparison.Ordinal))
                {
                    return;
                }
                _address = value;
                RaisePropertyChanged(nameof(Address));
            }
        }
        /// <summary>
        /// True only for signed-in users, because InitializeAsync sets it to the inverse of the
        /// guest check.
        /// </summary>
        public bool IsSaveButtonAvailable
        {
            get => _isSaveButtonAvailable;
            set
            {
                if (_isSaveButtonAvailable == value)
                {
                    return;
                }
                _isSaveButtonAvailable = value;
                RaisePropertyChanged(nameof(IsSaveButtonAvailable));

            }
        }
        public string? Apartment
        {
            get => _apartment;
            set
            {
                if (string.Equals(_apartment, value, StringComparison.Ordinal))
                {
                    return;
                }
                _apartment = value;
                RaisePropertyChanged(nameof(Apartment));
            }
        }
        public string? CompanyName
        {
            get => _companyName;
            set
            {
                if (string.Equals(_companyName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _companyName = value;
                RaisePropertyChanged(nameof(CompanyName));
            }
        }
        /// <summary>
        /// When true at proceed time, the edited address is also sent to the location service to be
        /// saved.
        /// </summary>
        public bool IsNeedToSaveAddress
        {
            get => _isNeedToSaveAddress;
            set
            {
                if (_isNeedToSaveAddress == value)
                {
                    return;
                }

                _isNeedToSaveAddress = value;

                RaisePropertyChanged(nameof(IsNeedToSaveAddress));
            }
        }
        public string? SavedAddressName
        {
            get => _savedAddressName;
            set
            {
                if (string.Equals(_savedAddressName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _savedAddressName = value;
                RaisePropertyChanged(nameof(SavedAddressName));
            }
        }

        public string? Floor
        {
            get => _floor;
            set
            {
                if (string.Equals(_floor, value, StringComparison.Ordinal))
                {
                    return;
                }
                _floor = value;
                RaisePropertyChanged(nameof(Floor));
            }
        }

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);
        public Command ProceedCommand => CommandProvider.GetForAsync(ProceedAsync);


        public override async Task InitializeAsync(DeliveryInfoParameters parameters, bool recreated)
        {
            // The base initialization runs before this view model's own fields are set from the
            // parameters.
            await base.InitializeAsync(parameters, recreated);

            _deliveryParameters = parameters;
            Address = parameters.AddressInfoModel.Street;

            var isGuest = await _userService.IsGuestAsync();
            // Guests get the save option hidden or disabled, since the flag is false for them.
            IsSaveButtonAvailable = !isGuest;
        }

        private void NavigateBack()
        {
            // Back presses are ignored while the activity indicator reports loading, so the screen
            // cannot be left while the proceed operation is running.
            if (ActivityIndicatorViewModel.IsLoading)
            {
                return;
            }
            Infrastructure.Analytics.Analytics.Current?.TrackDeliveryToButtonClickResult("back");
            _navigationService.NavigateBack(this, ResultCode.Canceled, null);
        }

        private async Task ProceedAsync()
        {
            Infrastructure.Analytics.Analytics.Current?.TrackDeliveryToButtonClickResult("proceed");
            // The loading notification wraps the address update, and the success callback closes
            // the flow only if SetDeliveryAddressAsync completed without throwing.
            await _operationFactory.Create(this)
                                   .WithLoadingNotification()
                                   .WithExpressionAsync(_ => SetDeliveryAddressAsync())
                                   .OnSuccess(_ => SetResult(ResultCode.Ok, new OrderOptionResult()))
                                   .ExecuteAsync();
        }

        private async Task SetDeliveryAddressAsync()
        {
            // This is the same model instance held in the parameters, so the assignments below
            // change it in place rather than a copy.
            var addressInfoModel = _deliveryParameters.AddressInfoModel;

            // Each field is overwritten even when the user left it empty, so a null entry replaces
            // any value the model already had.
            addressInfoModel.Apartment = Apartment;
            addressInfoModel.Floor = Floor;
            // The company name entered here is stored in the model's BuildingName, and the
            // saved-address name is stored in its Alias.
            addressInfoModel.BuildingName = CompanyName;
            addressInfoModel.Alias = SavedAddressName;
            if (IsNeedToSaveAddress)
            {
                // The save is started without being awaited, so setting the order options below
                // does not wait for it to finish.
                _locationService.SaveDispatchAddressAsync(addressInfoModel).FireAndForget();
            }

            // Order options are keyed by the store id from the parameters together with the
            // completed address model.
            await _orderOptionsService.SetOrderOptionsAsync(_deliveryParameters.Store.Id, addressInfoModel);
        }

        public void SetResult(ResultCode resultCode, Result result)
        {
            // Closes the whole dispatch flow with an Ok code and a new OrderOptionResult, which a
            // caller such as a result handler can check by type.
            _navigationService.CloseFlow(this, ResultCode.Ok, new OrderOptionResult());
        }

        public void HandleResult(ResultCode resultCode, Result? result)
        {
        }
    }
}
