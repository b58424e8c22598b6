using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Locations.PickupOptions
{
	/// <summary>
	/// Screen that lists the pickup modes a location supports and returns the guest's pick to the
	/// caller as a SelectLocationFlowResult.
	/// </summary>
	public class PickupOptionsViewModel : LifecycleViewModelBase<PickupOptionsParameters>,
		ILifecycleViewModelWithResult<SelectLocationFlowResult>, ILifecycleViewModelWithResultHandler
	{
		public string Title { get; } = Strings.PickupOptions_Title_Text;

		public ObservableCollection<IViewModel> PickupOptionsItems { get; } = new ObservableCollection<IViewModel>();

		private readonly ILocationsNavigationService _locationsNavigationService;
		private readonly IUserInteractionService _userInteractionService;
		private readonly IOrderConfigurationContainer _orderConfigurationContainer;
		private readonly ILocationsMediator _locationsMediator;

		private string _requestId;
		private long _locationId;
		private string _locationName = null!;
		private string _locationAddress = null!;
		private PickupOptionsItemViewModel _selectedPickupOption;

		public PickupOptionsViewModel(
			ILocationsNavigationService locationsNavigationService,
			IUserInteractionService userInteractionService,
			IOrderConfigurationContainer orderConfigurationContainer,
			ILocationsMediator locationsMediator)
		{
			_locationsNavigationService = locationsNavigationService.NotNull();
			_userInteractionService = userInteractionService.NotNull();
			_orderConfigurationContainer = orderConfigurationContainer.NotNull();
			_locationsMediator = locationsMediator.NotNull();
		}

		public Command<IViewModel> SelectPickupOptionCommand =>
			CommandProvider.GetForAsync<IViewModel>(PickupOptionSelectionResult);

		public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

		private long LocationId
		{
			get => _locationId;
			set
			{
				if (_locationId == value)
				{
					return;
				}

				_locationId = value;
				RaisePropertyChanged(nameof(LocationId));
			}
		}

		private string LocationName
		{
			get => _locationName;
			set
			{
				if (string.Equals(_locationName, value, System.StringComparison.Ordinal))
				{
					return;
				}

				_locationName = value;
				RaisePropertyChanged(nameof(LocationName));
			}
		}

		private string LocationAddress
		{
			get => _locationAddress;
			set
			{
				if (string.Equals(_locationAddress, value, System.StringComparison.Ordinal))
				{
					return;
				}

				_locationAddress = value;
				RaisePropertyChanged(nameof(LocationAddress));
			}
		}

		public override async Task InitializeAsync(PickupOptionsParameters parameters, bool recreated)
		{
			await base.InitializeAsync(parameters, recreated);

			// Not awaited, so InitializeAsync can finish before the items are filled in.
			SetupPickupOptionsAsync(parameters);
		}

		private async Task SetupPickupOptionsAsync(PickupOptionsParameters parameters)
		{
			// With null parameters or no stored configuration for the request, the list stays
			// empty and _requestId stays null.
			if (parameters != null && await _orderConfigurationContainer.TryGetValueAsync(
					parameters.RequestId,
					out OrderConfiguration orderConfiguration))
			{
				var pickupModes = orderConfiguration.SupportedDeliveryModes
					.Where(IsAcceptableDeliveryMode)
					.Select(CreatePickupOptionItem)
					.ToList();

				// _requestId is only set here, after the stored configuration has been found.
				_requestId = parameters.RequestId;
				LocationId = orderConfiguration.LocationId;
				LocationName = orderConfiguration.LocationName;
				LocationAddress = orderConfiguration.LocationAddress;
				PickupOptionsItems.Clear();
				PickupOptionsItems.AddRange(pickupModes);
				// The description row always goes last, after the selectable modes.
				PickupOptionsItems.Add(new PickupOptionsDescriptionItemViewModel());

				if (!string.IsNullOrEmpty(parameters.UserNotificationMessage))
				{
					_ = _userInteractionService.ShowInAppMessageNotification(parameters.UserNotificationMessage);
				}
			}
		}

		/// <summary>
		/// Dispatch, table-side and unspecified are offered elsewhere or not at all, so only the
		/// pickup-style modes stay.
		/// </summary>
		private bool IsAcceptableDeliveryMode(DeliveryMode deliveryMode) =>
			deliveryMode != DeliveryMode.Dispatch
			&& deliveryMode != DeliveryMode.TableSide
			&& deliveryMode != DeliveryMode.Unspecified;

		private PickupOptionsItemViewModel CreatePickupOptionItem(DeliveryMode deliveryMode)
		{
			// Any mode without its own image keeps an empty identifier.
			string pickupImageIdentifier = string.Empty;

			if (deliveryMode == DeliveryMode.Curbside)
			{
				pickupImageIdentifier = "CurbsideOptionImage";
			}
			else if (deliveryMode == DeliveryMode.PickUpWindow)
			{
				pickupImageIdentifier = "PickupWindowOptionImage";
			}
			else if (deliveryMode == DeliveryMode.PickUpStation)
			{
				pickupImageIdentifier = "PickupStationOptionImage";
			}

			return new PickupOptionsItemViewModel(deliveryMode, pickupImageIdentifier);
		}

		private async Task PickupOptionSelectionResult(IViewModel pickupOptionItem)
		{
			// Taps on rows that are not pickup options, such as the description row, are ignored.
			if (pickupOptionItem is PickupOptionsItemViewModel pickupOption)
			{
				await PickupOptionActionAsync(pickupOption);
			}
		}

		private async Task PickupOptionActionAsync(PickupOptionsItemViewModel pickupOption)
		{
			// Stored before navigating so HandleResult can read the mode when the car screen
			// returns.
			_selectedPickupOption = pickupOption;
			if (pickupOption != null)
			{
				OrderConfiguration state = await _orderConfigurationContainer.GetOrCreateValueAsync(
					_requestId,
					() => new OrderConfiguration());
				state.RequestId = _requestId;

				// DeliveryInfo is replaced only when the mode changes, so details already set for
				// the same mode are kept.
				if (state.DeliveryInfo.DeliveryMode.Id != pickupOption.DeliveryMode.Id)
				{
					state.DeliveryInfo = new DeliveryInfo(pickupOption.DeliveryMode);
				}

				await _orderConfigurationContainer.SetValueAsync(_requestId, state);

				// Curbside needs a car choice first; the result is sent later from HandleResult.
				if (pickupOption.DeliveryMode == DeliveryMode.Curbside)
				{
					_locationsNavigationService.NavigateToSelectCar(this, new SelectCarParameters(_requestId));
				}
				else
				{
					_locationsMediator.Clear();
					var result = new SelectLocationFlowResult(
						_requestId,
						LocationId,
						LocationName,
						LocationAddress,
						pickupOption.DeliveryMode.Id);

					// Saving under an empty request id is skipped.
					if (!string.IsNullOrEmpty(_requestId))
					{
						state.DeliveryInfo = new DeliveryInfo(pickupOption.DeliveryMode);
						await _orderConfigurationContainer.SetValueAsync(_requestId, state);
					}

					SetResult(ResultCode.Ok, result);
				}
			}

			// Reads pickupOption even when the null check above was false.
			Application.Analytics.Analytics.Current.TrackPickUpOption(pickupOption.OrderTypeName);
		}

		private void NavigateBack()
		{
			SetResult(ResultCode.Canceled, new SelectLocationFlowResult(_requestId));
		}

		public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
		{
			_locationsNavigationService.NavigateBack(this, resultCode, result);
		}

		/// <summary>
		/// Only an Ok result from the car screen finishes the flow; anything else leaves this
		/// screen open.
		/// </summary>
		public void HandleResult(ResultCode resultCode, FlexiMvvm.ViewModels.Result result)
		{
			if (result is SelectCarResult && resultCode == ResultCode.Ok)
			{
				var resultView = new SelectLocationFlowResult(
					_requestId,
					LocationId,
					LocationName,
					LocationAddress,
					_selectedPickupOption.DeliveryMode.Id);

				SetResult(ResultCode.Ok, resultView);
			}
		}
	}
}
