/*
 * An order type selection screen that builds its list of choices from feature toggles and sends
 * the user on to the next step. Pick-up is always offered, while delivery and table-side appear
 * only when their toggles are on. Choosing pick-up or table-side opens location selection with the
 * chosen mode. Choosing delivery opens delivery address selection, and each choice is recorded in
 * analytics after the navigation call. The request id and selection options received in
 * InitializeAsync are carried into those navigation parameters. Ok results coming back from later
 * screens are passed further back with the same code.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using System.Threading.Tasks;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Locations.OrderType
{
	/// <summary>
	/// The three kinds of order the screen can offer; SelectOrderType has a case for each.
	/// </summary>
	public enum OrderTypeMode
	{
		PickUp,
		TableSide,
		Delivery
	}

	/// <summary>
	/// One row in the order type list. Its values are fixed by the constructor because all setters
	/// are private.
	/// </summary>
	public class OrderTypeItemViewModel : ViewModel
	{
		public OrderTypeItemViewModel(OrderTypeMode orderTypeMode, string title, string imageIdentifier)
		{
			OrderType = orderTypeMode;
			OrderTypeName = title;
			OrderTypeImageIdentifier = imageIdentifier;
		}

		public OrderTypeMode OrderType
		{
			get => _orderType;
			private set
			{
				if (_orderType == value)
				{
					return;
				}

				_orderType = value;
				RaisePropertyChanged(nameof(OrderType));
			}
		}

		public string OrderTypeName
		{
			get => _orderTypeName;
			private set
			{
				if (string.Equals(_orderTypeName, value, StringComparison.Ordinal))
				{
					return;
				}

				_orderTypeName = value;
				RaisePropertyChanged(nameof(OrderTypeName));
			}
		}

		public string OrderTypeImageIdentifier
		{
			get => _orderTypeImageIdentifier;
			private set
			{
				if (string.Equals(_orderTypeImageIdentifier, value, StringComparison.Ordinal))
				{
					return;
				}

				_orderTypeImageIdentifier = value;
				RaisePropertyChanged(nameof(OrderTypeImageIdentifier));
			}
		}

		private OrderTypeMode _orderType;
		private string _orderTypeName;
		private string _orderTypeImageIdentifier;
	}

	public class OrderTypeViewModel : LifecycleViewModelBase<LocationsParameters>,
		ILifecycleViewModelWithResult<SelectLocationFlowResult>, ILifecycleViewModelWithResultHandler
	{
		/// <summary>
		/// Both commands come from CommandProvider, which binds them to the private SelectOrderType
		/// and NavigateBack methods.
		/// </summary>
		public Command<OrderTypeItemViewModel> SelectOrderTypeCommand =>
			CommandProvider.Get<OrderTypeItemViewModel>(SelectOrderType);
		public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

		public string Title
		{
			get => _title;
			private set
			{
				if (string.Equals(_title, value, StringComparison.Ordinal))
				{
					return;
				}

				_title = value;
				RaisePropertyChanged(nameof(Title));
			}
		}

		public List<OrderTypeItemViewModel> OrderTypeItems
		{
			get => _orderTypeItems;
			private set
			{
				// Equals here compares list references, so assigning a new list, as
				// SetupOrderTypes does, always raises a notification even when its items match.
				if (Equals(OrderTypeItems, value))
				{
					return;
				}

				_orderTypeItems = value;
				RaisePropertyChanged(nameof(OrderTypeItems));
			}
		}

		private readonly ILocationsNavigationService _locationsNavigationService;
		private readonly IFeatureTogglesService _featureTogglesService;

		/// <summary>
		/// Stored from the incoming parameters and passed on unchanged to the next screen.
		/// </summary>
		private string _requestId;
		private string _title = Strings.OrderType_Title_Text;
		private List<OrderTypeItemViewModel> _orderTypeItems = new List<OrderTypeItemViewModel>();

		private LocationSelectOptions _locationSelectionOption;

		public OrderTypeViewModel(
			ILocationsNavigationService locationsNavigationService,
			IFeatureTogglesService featureTogglesService)
		{
			_locationsNavigationService = locationsNavigationService;
			_featureTogglesService = featureTogglesService;
		}

		/// <summary>
		/// When parameters is null, the request id and options stay unset and OrderTypeItems stays
		/// as the empty list it was initialized to.
		/// </summary>
		public override async Task InitializeAsync(LocationsParameters parameters, bool recreated)
		{
			await base.InitializeAsync(parameters, recreated);

			if (parameters != null)
			{
				_requestId = parameters.RequestId;
				_locationSelectionOption = parameters.SelectOptions;
				SetupOrderTypes();
			}
		}

		/// <summary>
		/// Items are added in a fixed order, for example with both toggles on the list is [PickUp,
		/// Delivery, TableSide], and with only table-side on it is [PickUp, TableSide].
		/// </summary>
		private void SetupOrderTypes()
		{
			var orderTypes = new List<OrderTypeItemViewModel>
			{
				new OrderTypeItemViewModel(OrderTypeMode.PickUp, Strings.OrderType_PickUp_Text, "PickupOrderTypeImage")
			};

			if (_featureTogglesService.IsDispatchEnabled())
			{
				orderTypes.Add(
					new OrderTypeItemViewModel(
						OrderTypeMode.Delivery,
						Strings.OrderType_Delivery_Text,
						"DeliveryOrderTypeImage"));
			}

			if (_featureTogglesService.IsTableSideEnabled())
			{
				orderTypes.Add(
					new OrderTypeItemViewModel(
						OrderTypeMode.TableSide,
						Strings.OrderType_TableSide_Text,
						"TableSideOrderTypeImage"));
			}

			OrderTypeItems = new List<OrderTypeItemViewModel>(orderTypes);
		}

		/// <summary>
		/// A null item does nothing, and navigation is requested before the analytics event for
		/// each mode.
		/// </summary>
		private void SelectOrderType(OrderTypeItemViewModel orderType)
		{
			if (orderType != null)
			{
				switch (orderType.OrderType)
				{
					case OrderTypeMode.PickUp:
						NavigateToLocationSelection(OrderTypeMode.PickUp);
						Application.Analytics.Analytics.Current.TrackOrderOption("pick_up");
						break;

					case OrderTypeMode.TableSide:
						NavigateToLocationSelection(OrderTypeMode.TableSide);
						Application.Analytics.Analytics.Current.TrackOrderOption("table_side");
						break;

					case OrderTypeMode.Delivery:
						NavigateToDeliveryAddressSelection();
						Application.Analytics.Analytics.Current.TrackOrderOption("delivery");
						break;
				}
			}
		}

		/// <summary>
		/// Carries the chosen mode and the stored selection options along with the request id, so
		/// the locations screen knows which kind of order it serves.
		/// </summary>
		private void NavigateToLocationSelection(OrderTypeMode orderType)
		{
			var parameters = new LocationsParameters(_requestId, orderType, _locationSelectionOption);
			_locationsNavigationService.NavigateToLocations(this, parameters);
		}

		/// <summary>
		/// Only the request id is passed, so the order type and selection options are not forwarded
		/// on this path.
		/// </summary>
		private void NavigateToDeliveryAddressSelection()
		{
			var parameters = new LocationsParameters(_requestId);
			_locationsNavigationService.NavigateToDeliveryAddressSelection(this, parameters);
		}

		/// <summary>
		/// Cancels the flow with a result built from an empty string rather than the stored request
		/// id.
		/// </summary>
		private void NavigateBack()
		{
			SetResult(ResultCode.Canceled, new SelectLocationFlowResult(string.Empty));
		}

		public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
		{
			_locationsNavigationService.NavigateBack(this, resultCode, result);
		}

		/// <summary>
		/// Only an Ok result that is a SelectLocationFlowResult is passed back up with the same
		/// code; a canceled or other result leaves this screen open for another choice.
		/// </summary>
		public void HandleResult(ResultCode resultCode, FlexiMvvm.ViewModels.Result result)
		{
			if (resultCode == ResultCode.Ok)
			{
				var resultView = result as SelectLocationFlowResult;
				if (resultView != null)
				{
					SetResult(resultCode, resultView);
				}
			}
		}
	}
}
