/*
 * Drives the table side screen, where the user enters a table number for an order. Initialization
 * applies the configured length limit and keyboard to the text input and keeps the request id. It
 * then looks up the order configuration stored under that id and, inside an operation with a
 * loading notification, fetches the location and shows its summary. Continue validates the number,
 * clears the locations mediator, writes a table side delivery into the order configuration under
 * the same request id and returns an Ok result, while Back returns Canceled. Both results leave
 * through the locations navigation service.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using FluentValidation;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideLocationInfo;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using WelneRo.Framework.Views.TextInput;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber
{
    public class TableSideNumberViewModel : LifecycleViewModelBase<TableSideNumberParameters>,
        ILifecycleViewModelWithResult<SelectLocationFlowResult>, IViewModelWithLoadingStatus,
        IValidatableViewModel
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IUserInteractionService _userInteractionService;
        private readonly ITableSideConfig _tableSideConfig;
        private readonly ILogger _logger;
        private readonly IViewModelValidator<TableSideNumberViewModel> _viewModelValidator;
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly ILocationService _locationService;
        private readonly IOrderConfigurationContainer _orderConfigurationContainer;
        private readonly ILocationsMediator _locationsMediator;
        /// <summary>
        /// Set in InitializeAsync; ContinueAsync does nothing while it is null or empty.
        /// </summary>
        private string _requestId;
        
        public TableSideNumberViewModel(
            IOperationFactory operationFactory,
            IUserInteractionService userInteractionService,
            ITableSideConfig tableSideConfig,
            ILoggerFactory loggerFactory,
            IValidator<TableSideNumberViewModel> validator,
            ILocationsNavigationService locationsNavigationService,
            ILocationService locationService,
            IOrderConfigurationContainer orderConfigurationContainer,
            ILocationsMediator locationsMediator)
        {
            _operationFactory = operationFactory;
            _userInteractionService = userInteractionService;
            _tableSideConfig = tableSideConfig;
            _logger = loggerFactory.CreateLogger<TableSideNumberViewModel>();

            _viewModelValidator = new ViewModelValidator<TableSideNumberViewModel>(validator);

            _locationsNavigationService = locationsNavigationService;
            _locationService = locationService;
            _orderConfigurationContainer = orderConfigurationContainer;
            _locationsMediator = locationsMediator;
        }

        public string Title { get; } = Strings.TableSideNumber_Title;

        public string Header { get; } = Strings.TableSideNumber_Header;

        public string Description { get;  } = Strings.TableSideNumber_Description;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public TextInputViewModel NumberItemViewModel { get; } = new TextInputViewModel(
            nameof(NumberItemViewModel),
            Strings.TableSideNumber_TableNumber_Placeholder);

        /// <summary>
        /// Validation messages keyed by property name; Validate copies the NumberItemViewModel
        /// entry onto the input.
        /// </summary>
        public ObservableDictionary<string, string> Errors { get; } = new ObservableDictionary<string, string>();

        /// <summary>
        /// Kept so that the table side summary can be derived from it in SetupLocation.
        /// </summary>
        private LocationInfoViewModel LocationInfo
        {
            get => _locationInfo;
            set
            {
                if (Equals(_locationInfo, value)) return;
                _locationInfo = value;
                RaisePropertyChanged(nameof(LocationInfo));
            }
        }

        private LocationInfoViewModel _locationInfo;

        public TableSideLocationInfoViewModel TableSideLocationInfo
        {
            get => _tableSideLocationInfo;
            private set
            {
                if (Equals(_tableSideLocationInfo, value)) return;
                _tableSideLocationInfo = value;
                RaisePropertyChanged(nameof(TableSideLocationInfo));
            }
        }

        private TableSideLocationInfoViewModel _tableSideLocationInfo;

        public Command ContinueCommand => CommandProvider.GetForAsync(ContinueAsync);

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);
        
        public override async Task InitializeAsync(TableSideNumberParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            
            // Limits the input counter to the configured maximum (3 by default) and chooses the
            // phone keyboard when only digits are allowed, as the default config sets.
            NumberItemViewModel.CounterMaxLength = _tableSideConfig.TableSideNumberMaxLength;
            NumberItemViewModel.KeyboardType = _tableSideConfig.TableSideNumberDigitsOnly
                ? TextInputKeyboardType.Phone
                : TextInputKeyboardType.Default;
            
            _requestId = parameters.RequestId;

            // When no configuration is stored under the request id, the location is never loaded
            // and TableSideLocationInfo stays null. The screen still accepts a number, because
            // ContinueAsync creates a configuration if none exists.
            if (await _orderConfigurationContainer.TryGetValueAsync(parameters.RequestId, out OrderConfiguration orderConfiguration))
            {
                await LoadLocationAsync(orderConfiguration.LocationId, orderConfiguration.ExternalLocationId);
            }
            else
            {
                _logger.LogError("Couldn't load order configuration for request id {RequestId}", _requestId);
            }

            // The message is optional; null or empty shows nothing.
            if (!string.IsNullOrEmpty(parameters.UserNotificationMessage))
            {
                _userInteractionService.ShowInAppMessageNotification(parameters.UserNotificationMessage);
            }
        }

        private async Task LoadLocationAsync(long locationId, string externalLocationId)
        {
            // Runs the lookup with a loading notification; SetupLocation runs only when the lookup
            // succeeds.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => GetLocationByIdAsync(locationId, externalLocationId, token))
                .OnSuccess(SetupLocation)
                .ExecuteAsync();
        }

        private async Task<Location> GetLocationByIdAsync(long locationId, string externalLocationId,
            CancellationToken cancellationToken)
        {
            // The numeric id takes priority: id 42 is looked up even when an external id is also
            // present. An id of 0 falls through to the external id. When both are missing the
            // result is null, and SetupLocation logs that and ignores it.
            if (locationId != 0) return await _locationService.GetLocationByIdAsync(locationId, cancellationToken);

            if (!string.IsNullOrWhiteSpace(externalLocationId))
                return await _locationService.GetLocationByIdAsync(externalLocationId, cancellationToken);

            return null;
        }

        private void SetupLocation(Location location)
        {
            // A missing location or missing location info only logs a warning and leaves the
            // current display unchanged.
            if (location == null)
            {
                _logger.LogWarning("Location is null.");
                return;
            }

            if (location.LocationInfo == null)
            {
                _logger.LogWarning("Location info is null.");
                return;
            }

            // LocationInfo must be set first because the table side summary is built from it.
            LocationInfo = LocationInfoViewModel.Create(location);
            TableSideLocationInfo = TableSideLocationInfoViewModel.Create(LocationInfo,
                Strings.TableSide_LocationInfo_Header);
        }

        private async Task ContinueAsync()
        {
            // Returns without feedback when there is no request id. An invalid number also stops
            // here, after Validate has placed its message on the input.
            if (string.IsNullOrEmpty(_requestId) || !Validate())
            {
                return;
            }

            _locationsMediator.Clear();

            // Creates a fresh configuration when none is stored under the request id, so
            // continuing works even if initialization found none.
            var value = await _orderConfigurationContainer.GetOrCreateValueAsync(_requestId,
                () => new OrderConfiguration());

            value.RequestId = _requestId;
            // Replaces any earlier delivery info with a table side delivery. Its other three
            // arguments are null, and it carries only the entered table number.
            value.DeliveryInfo = new Core.Services.Order.Models.DeliveryInfo(
                DeliveryMode.TableSide,
                null,
                null,
                null)
            {
                TableSideInfo = new Core.Services.Order.Models.TableSideInfo(NumberItemViewModel.Text)
            };

            // The updated configuration is stored back under the request id before the result is
            // sent.
            await _orderConfigurationContainer.SetValueAsync(_requestId, value);

            // The Ok result carries only the request id; the table number travels in the stored
            // order configuration, not in the result.
            SetResult(ResultCode.Ok,
                new SelectLocationFlowResult(
                    _requestId
                ));
        }

        private bool Validate()
        {
            // Validation runs before Errors is read, so the message reflects the current text. A
            // missing entry sets the message to null, which clears an earlier error.
            var isValid = _viewModelValidator.Validate(this);

            NumberItemViewModel.ErrorMessage = Errors.GetValueOrDefault(nameof(NumberItemViewModel));

            return isValid;
        }

        private void NavigateBack()
        {
            // Cancelling still passes the request id, so the receiver can match the cancelled
            // request.
            SetResult(ResultCode.Canceled, new SelectLocationFlowResult(_requestId));
        }

        public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
        {
            // Both ContinueAsync and NavigateBack end here, passing the code and result to the
            // navigation service's NavigateBack.
            _locationsNavigationService.NavigateBack(this, resultCode, result);
        }
    }
}
