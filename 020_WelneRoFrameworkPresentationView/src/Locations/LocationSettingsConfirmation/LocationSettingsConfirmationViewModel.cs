/*
 * Shows the current ordering settings (order type, the location orders come from, the delivery
 * address and the table number) and lets the user confirm them or start flows that change them.
 * InitializeAsync stores the parameters and reads the dispatch toggle. OnActivate subscribes to
 * ordering-state changes, and each change rebuilds the titles and child view models, then fetches
 * the full location in the background to fill the delivery-from section. Each change command first
 * asks for confirmation when the order already holds products, then hands off to the interactor.
 * Both the confirm action and results from child flows close the screen through the interactor,
 * but only with ResultCode.Ok.
 */
using System;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection;
using WelneRo.Framework.Presentation.Views.Locations.OrderType;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using JetBrains.Annotations;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
	public class LocationSettingsConfirmationViewModel : LifecycleViewModelBase<LocationSettingsConfirmationParameters>,
		ILifecycleViewModelWithResultHandler, ILifecycleViewModelWithResult<SelectLocationFlowResult>, IViewModelWithLoadingStatus
	{
		private readonly ILocationSettingsConfirmationInteractor _locationSettingsConfirmationInteractor;
		private readonly IOrderingStateService _orderingStateService;
		private readonly ISchedulerProvider _schedulerProvider;
		private readonly IOperationFactory _operationFactory;
		private readonly ILocationService _locationService;
		private readonly IUserInteractionService _userInteractionService;
		private readonly IFeatureTogglesService _featureTogglesService;
		private readonly IOrderDetailsInteractor _orderDetailsInteractor;
		
		/// <summary>
		/// Request id from the parameters, carried into every LocationsParameters and the
		/// delivery-from selection parameters so that each started flow keeps it.
		/// </summary>
		private string _requestId;

		private string _title;
		private string _subtitle;
		private bool _allowDispatch;
		private bool _isDispatch;
		private bool _hasConfirmationAction;
		private OrderingState _orderingState;
		private LocationInfoViewModel _locationInfo;
		private LocationSettingsConfirmationOrderTypeViewModel _locationSettingsConfirmationOrderTypeViewModel;

		[NotNull]
		public LocationSettingsConfirmationTableNumberViewModel LocationSettingsConfirmationTableNumberViewModel { get; } =
			new LocationSettingsConfirmationTableNumberViewModel();

		[NotNull]
		public LocationSettingsConfirmationDeliveryToViewModel LocationSettingsConfirmationDeliveryToViewModel { get; } =
			new LocationSettingsConfirmationDeliveryToViewModel();

		[NotNull]
		public LocationSettingsConfirmationDeliveryFromViewModel LocationSettingsConfirmationDeliveryFromViewModel { get; } =
			new LocationSettingsConfirmationDeliveryFromViewModel();

		[NotNull]
		public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

		public LocationSettingsConfirmationViewModel(
			ILocationSettingsConfirmationInteractor locationSettingsConfirmationInteractor,
			IOrderingStateService orderingStateService,
			ISchedulerProvider schedulerProvider,
			IOperationFactory operationFactory,
			ILocationService locationService,
			IUserInteractionService userInteractionService,
			IFeatureTogglesService featureTogglesService,
			IOrderDetailsInteractor orderDetailsInteractor)
		{
			_locationSettingsConfirmationInteractor = locationSettingsConfirmationInteractor;
			_orderingStateService = orderingStateService;
			_schedulerProvider = schedulerProvider;
			_operationFactory = operationFactory;
			_locationService = locationService;
			_userInteractionService = userInteractionService;
			_featureTogglesService = featureTogglesService;
			_orderDetailsInteractor = orderDetailsInteractor;
		}

		public string Title
		{
			get => _title;
			private set
			{
				if (string.Equals(_title, value, StringComparison.Ordinal))
					return;

				_title = value;
				RaisePropertyChanged(nameof(Title));
			}
		}

		public string Subtitle
		{
			get => _subtitle;
			private set
			{
				if (string.Equals(_subtitle, value, StringComparison.Ordinal))
					return;

				_subtitle = value;
				RaisePropertyChanged(nameof(Subtitle));
			}
		}

		/// <summary>
		/// Set once from the dispatch feature toggle during initialization. It is the only input to
		/// CanChangeOrderType, and its negation is passed to the order type child view model.
		/// </summary>
		private bool AllowDispatch
		{
			get => _allowDispatch;
			set
			{
				if (_allowDispatch == value)
					return;

				_allowDispatch = value;
				RaisePropertyChanged(nameof(ChangeOrderTypeCommand)); //Refresh CanChangeOrderType execution value.
				RaisePropertyChanged(nameof(AllowDispatch));
			}
		}

		public bool IsDispatch
		{
			get => _isDispatch;
			private set
			{
				if (_isDispatch == value)
					return;

				_isDispatch = value;
				RaisePropertyChanged(nameof(IsDispatch));
			}
		}

		public bool HasConfirmationAction
		{
			get => _hasConfirmationAction;
			private set
			{
				if (_hasConfirmationAction == value)
					return;

				_hasConfirmationAction = value;
				RaisePropertyChanged(nameof(HasConfirmationAction));
			}
		}

		/// <summary>
		/// Holds the last state that carried a location id. The change and confirm handlers
		/// dereference its DeliveryInfo directly, so they rely on a state having arrived through
		/// the subscription.
		/// </summary>
		public OrderingState OrderingState
		{
			get => _orderingState;
			private set
			{
				if (Equals(_orderingState, value))
					return;

				_orderingState = value;
				RaisePropertyChanged(nameof(OrderingState));
			}
		}

		/// <summary>
		/// Rebuilt from each Location returned by GetLocationById; it feeds the delivery-from
		/// section.
		/// </summary>
		private LocationInfoViewModel FullInfo
		{
			get => _locationInfo;
			set
			{
				if (Equals(_locationInfo, value))
					return;

				_locationInfo = value;
				RaisePropertyChanged(nameof(FullInfo));
			}
		}
		
		public LocationSettingsConfirmationOrderTypeViewModel LocationSettingsConfirmationOrderTypeViewModel
		{
			get => _locationSettingsConfirmationOrderTypeViewModel;
			private set
			{
				if (Equals(_locationSettingsConfirmationOrderTypeViewModel, value))
					return;

				_locationSettingsConfirmationOrderTypeViewModel = value;
				RaisePropertyChanged(nameof(LocationSettingsConfirmationOrderTypeViewModel));
			}
		}

		/// <summary>
		/// Executable only while AllowDispatch is true, so with dispatch disabled the order type
		/// cannot be changed from this screen.
		/// </summary>
		public Command ChangeOrderTypeCommand => CommandProvider.GetForAsync(
			ChangeOrderTypeAsync,
			CanChangeOrderType);

		public Command ChangeDeliveryToCommand => CommandProvider.GetForAsync(ChangeDeliveryToAsync);

		public Command ChangeLocationCommand => CommandProvider.GetForAsync(ChangeLocationAsync);
		
		public Command ChangeTableNumberCommand => CommandProvider.GetForAsync(ChangeTableNumberAsync);
		
		public Command ConfirmationActionCommand => CommandProvider.GetForAsync(ConfirmAsync);

		public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

		/// <summary>
		/// Both interactors receive this view model before any state is set. AllowDispatch has to
		/// be assigned before the order type child is built, because that child takes the negated
		/// flag.
		/// </summary>
		public override async Task InitializeAsync(LocationSettingsConfirmationParameters parameters, bool recreated)
		{
			await base.InitializeAsync(parameters, recreated);

			_locationSettingsConfirmationInteractor.Initialize(this);
			_orderDetailsInteractor.Init(this);

			_requestId = parameters.RequestId;
			HasConfirmationAction = parameters.HasConfirmationAction;
			AllowDispatch = _featureTogglesService.IsDispatchEnabled();

			// With dispatch disabled, the second argument here is true.
			LocationSettingsConfirmationOrderTypeViewModel = new LocationSettingsConfirmationOrderTypeViewModel(
				Strings.LocationConfirmation_OrderType_Title,
				!AllowDispatch);
		}

		protected override void OnActivate()
		{
			base.OnActivate();

			// Work is subscribed on the task pool but observed on the dispatcher scheduler, so
			// OrderingState_Changed and the property changes it raises run on the dispatcher. The
			// subscription is tracked by LifecycleDisposable.
			_orderingStateService.OrderingStateChanged
				.SubscribeOn(_schedulerProvider.TaskPool)
				.ObserveOn(_schedulerProvider.Dispatcher)
				.Subscribe(OrderingState_Changed)
				.TrackBy(LifecycleDisposable);
		}

		/// <summary>
		/// A null state, or one without a location id, is ignored and the previous display stays as
		/// it was. Otherwise the title, subtitle and delivery-from header start from defaults and
		/// each delivery mode branch overrides them. Example: pickup with HasConfirmationAction
		/// true gives LocationConfirmation_Title_Text, an empty subtitle and the PickingUpFrom
		/// header.
		/// </summary>
		private void OrderingState_Changed(OrderingState state)
		{
			if (state?.LocationId == null)
				return;

			OrderingState = state;

			var deliveryMode = OrderingState.DeliveryInfo?.DeliveryMode;

			// GetOrderTypeDescription reads DeliveryInfo.DeliveryMode without a null check.
			LocationSettingsConfirmationOrderTypeViewModel.SetInfo(GetOrderTypeDescription());

			var deliveryFromHeader = string.Empty;
			// The title depends on whether the screen can confirm; the dispatch and pickup
			// branches keep this value, while the table-side branch replaces it.
			var title = HasConfirmationAction ? Strings.LocationConfirmation_Title_Text : Strings.LocationConfirmation_OrderDetails_Title;
			var subtitle = string.Empty;
			
			// Only the dispatch branch fills the delivery-to section; IsDispatch and the table
			// number availability are reset for every state before the branches run.
			IsDispatch = deliveryMode == DeliveryMode.Dispatch;
			LocationSettingsConfirmationTableNumberViewModel.SetAvailability(false);
			if (deliveryMode == DeliveryMode.Dispatch)
			{
				deliveryFromHeader = Strings.LocationConfirmation_DeliveryFrom_Title;

				IsDispatch = true;
				LocationSettingsConfirmationDeliveryToViewModel.SetInfo(
					Strings.LocationConfirmation_DeliveryTo_Title,
					GetDeliveryAddress());
			}
			else if (deliveryMode == DeliveryMode.TableSide)
			{
				title = Strings.LocationConfirmation_TableSide_Title;
				// The table-side subtitle appears only when the screen has a confirm action;
				// otherwise it stays empty.
				subtitle = HasConfirmationAction ? Strings.LocationConfirmation_TableSide_Subtitle : string.Empty;
				deliveryFromHeader = Strings.LocationConfirmation_DeliveryFrom_TableSide_Title;

				// The table number section is filled only when a number exists; an empty number
				// leaves the section unavailable.
				if (!string.IsNullOrEmpty(OrderingState.DeliveryInfo?.TableSideInfo?.TableNumber))
				{
					LocationSettingsConfirmationTableNumberViewModel.SetAvailability(true);
					LocationSettingsConfirmationTableNumberViewModel.SetHeader(Strings.LocationConfirmation_TableNumber_Title);
					LocationSettingsConfirmationTableNumberViewModel.SetDescription(OrderingState.DeliveryInfo?.TableSideInfo?.TableNumber);
				}
			}
			else
			{
				// Any mode other than Dispatch or TableSide, including a null mode, is shown as
				// pickup.
				deliveryFromHeader = Strings.LocationConfirmation_PickingUpFrom_Title;
			}

			LocationSettingsConfirmationDeliveryFromViewModel.SetHeader(deliveryFromHeader);
			
			// Title and Subtitle are assigned once, after the branches, so each raises at most one
			// change per state.
			Title = title;
			Subtitle = subtitle;

			// The fetch is not awaited, so the header above is set at once while the address and
			// opening info arrive later through HandleLocationResultAsync. Each qualifying state
			// change starts its own fetch.
			GetLocationById(state.LocationId.Value).FireAndForget();
		}

		/// <summary>
		/// Wraps the location lookup in an operation that shows loading notification. A
		/// NotFoundException is passed to the interactor's handler, and a success fills the
		/// delivery-from section.
		/// </summary>
		private async Task GetLocationById(long locationId)
			=> await _operationFactory
				.Create(this)
				.WithLoadingNotification()
				.WithExpressionAsync(cancelToken => _locationService.GetLocationByIdAsync(locationId, true, cancelToken))
				.OnSuccessAsync((location, cancelToken) => HandleLocationResultAsync(location))
				.OnErrorAsync<NotFoundException>(_locationSettingsConfirmationInteractor.HandleLocationNotFoundErrorAsync)
				.ExecuteAsync();

		/// <summary>
		/// Works synchronously and returns a completed task to fit the OnSuccessAsync signature.
		/// The open state, the open flag and the current work time all come from the same
		/// LocationInfoViewModel.
		/// </summary>
		private Task HandleLocationResultAsync(Location location)
		{
			FullInfo = LocationInfoViewModel.Create(location);
			
			var stateDescription = FullInfo.OpenState;

			LocationSettingsConfirmationDeliveryFromViewModel.SetInfo(FullInfo.FullAddressText, stateDescription, FullInfo.IsOpen, FullInfo.CurrentWorkTimeString);

			return Task.CompletedTask;
		}

		private string GetOrderTypeDescription()
		{
			return OrderingState.DeliveryInfo.DeliveryMode.GetDisplayName();
		}

		/// <summary>
		/// Returns null when the state has no dispatch info or that info has no address.
		/// </summary>
		private string GetDeliveryAddress()
		{
			var address = OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress;

			return address?.GetFullAddress();
		}

		/// <summary>
		/// Starts the order configuration flow only when the confirmation succeeds, or when no
		/// confirmation is needed.
		/// </summary>
		private async Task ChangeOrderTypeAsync()
		{
			if (await ConfirmOrderTypeChanging())
				StartOrderConfigurationFlow();
		}
		
		private bool CanChangeOrderType()
		{
			return AllowDispatch;
		}
		
		private async Task ChangeDeliveryToAsync()
		{
			if (await ConfirmLocationChanging())
				_locationSettingsConfirmationInteractor.StartDeliveryAddressSelectionFlow(CreateParameters());
		}

		/// <summary>
		/// With the table-side toggle on, every mode goes through the order configuration flow.
		/// Otherwise dispatch opens the delivery-from selection, and table-side or any other mode
		/// opens location selection with the matching OrderTypeMode.
		/// </summary>
		private async Task ChangeLocationAsync()
		{
			if (await ConfirmLocationChanging())
			{
				if (_featureTogglesService.IsTableSideEnabled())
				{
					StartOrderConfigurationFlow();
				}
				else if (Equals(OrderingState.DeliveryInfo.DeliveryMode, DeliveryMode.Dispatch))
				{
					// The current delivery address fields are copied one by one, so the selection
					// flow starts from the address already chosen.
					var parameters = new DeliveryFromLocationsSelectionParameters(
						_requestId,
						OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress.StreetAddress,
						OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress.City,
						OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress.ZipCode,
						OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress.Apartment,
						OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress.Building,
						OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress.Floor,
						OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress.PhoneNumber,
						OrderingState.DeliveryInfo.DispatchInfo?.DeliveryAddress.SpecialInstructions);
					
					_locationSettingsConfirmationInteractor.StartDeliveryFromLocationSelectionFlow(parameters);
				}
				else if (OrderingState.DeliveryInfo.DeliveryMode == DeliveryMode.TableSide)
				{
					var parameters = new LocationsParameters(_requestId, OrderTypeMode.TableSide);
					_locationSettingsConfirmationInteractor.StartLocationSelectionFlow(parameters);
				}
				else
				{
					// Pickup
					var parameters = new LocationsParameters(_requestId, OrderTypeMode.PickUp);
					_locationSettingsConfirmationInteractor.StartLocationSelectionFlow(parameters);
				}
			}
		}

		/// <summary>
		/// Delegates to the order details interactor; this class handles no result of the request.
		/// </summary>
		private async Task ChangeTableNumberAsync() => await _orderDetailsInteractor.RequestChangeOrderTableNumberAsync();

		/// <summary>
		/// When table-side info exists but its table number is empty, confirming opens the table
		/// number change and returns without a result. The user has to confirm again once a number
		/// is set.
		/// </summary>
		private async Task ConfirmAsync()
		{
			if (OrderingState.DeliveryInfo?.TableSideInfo != null &&
				string.IsNullOrEmpty(OrderingState.DeliveryInfo.TableSideInfo.TableNumber))
			{
				await ChangeTableNumberAsync();
				return;
			}
			
			// The Ok result goes through SetResult, which closes the screen with it.
			var result = new SelectLocationFlowResult(true, false);
			SetResult(ResultCode.Ok, result);
		}
		
		/// <summary>
		/// Reads the latest state from the service rather than the cached OrderingState. A null
		/// state or zero products returns true with no prompt, because null &gt; 0 is false.
		/// Example: with ProductsCount 3 the flyout's answer decides.
		/// </summary>
		private async Task<bool> ConfirmOrderTypeChanging()
		{
			var state = await _orderingStateService.GetValueAsync();

			if (state?.ProductsCount > 0)
			{
				return await _userInteractionService.ShowConfirmationFlyoutAsync(
					Strings.Order_Change_Type_Confirmation_Title_Text,
					Strings.Order_Change_Type_Confirmation_Description_Text,
					Strings.Order_Change_Type_Confirmation_Continue_Button,
					Strings.Order_Change_Type_Confirmation_Cancel_Button);
			}
			
			return true;
		}

		/// <summary>
		/// Same rule as ConfirmOrderTypeChanging, but with the location-change texts.
		/// </summary>
		private async Task<bool> ConfirmLocationChanging()
		{
			var state = await _orderingStateService.GetValueAsync();

			if (state?.ProductsCount > 0)
			{
				return await _userInteractionService.ShowConfirmationFlyoutAsync(
					Strings.Order_Change_Location_Confirmation_Title_Text,
					Strings.Order_Change_Location_Confirmation_Description_Text,
					Strings.Order_Change_Location_Confirmation_Continue_Button,
					Strings.Order_Change_Location_Confirmation_Cancel_Button);
			}
			
			return true;
		}
		
		/// <summary>
		/// Used both for the order type change and, under the table-side toggle, for the location
		/// change.
		/// </summary>
		private void StartOrderConfigurationFlow() 
			=> _locationSettingsConfirmationInteractor.StartOrderConfigurationFlow(CreateParameters());

		/// <summary>
		/// Goes back without a result code or result.
		/// </summary>
		private void NavigateBack() => _locationSettingsConfirmationInteractor.Back();
		
		/// <summary>
		/// Carries only the request id, with no order type mode.
		/// </summary>
		private LocationsParameters CreateParameters() =>
			new LocationsParameters(_requestId);

		/// <summary>
		/// Results of any other type are ignored, so only a location flow result can close this
		/// screen.
		/// </summary>
		public void HandleResult(ResultCode resultCode, Result result)
		{
			if (result is SelectLocationFlowResult locationFlowResult)
			{
				SetResult(resultCode, locationFlowResult);
			}
		}

		/// <summary>
		/// Only ResultCode.Ok closes the screen, passing back the code and the result; any other
		/// code leaves it open. ConfirmAsync and HandleResult both end here, so a successful child
		/// flow also closes this screen.
		/// </summary>
		public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
		{
			if (resultCode == ResultCode.Ok)
			{
				_locationSettingsConfirmationInteractor.Back(resultCode, result);
			}
		}
	}
}
