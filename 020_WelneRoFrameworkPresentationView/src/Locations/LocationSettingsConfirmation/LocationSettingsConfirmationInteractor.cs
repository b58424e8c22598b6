/*
 * An interactor for the location settings confirmation screen that keeps that screen's view model
 * and forwards every navigation request to the locations navigation service, passing the view
 * model as the source. Initialize must be called first, since every other method reads ViewModel,
 * which is null until then. The location-not-found handler runs three steps in order. It clears
 * the order state under a loading notification, waits for the user to close an error alert, and
 * then navigates back with a canceled result that asks for configuration.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Locations.TableSide.TableSideNumber;
using WelneRo.Framework.Resources;
using Xamarin.Essentials;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
	public class LocationSettingsConfirmationInteractor : CompositeInteractor, ILocationSettingsConfirmationInteractor
	{
		/// <summary>
		/// Set only by Initialize, and used as the navigation source and as the target of the
		/// cleanup operation.
		/// </summary>
		protected LocationSettingsConfirmationViewModel ViewModel { get; private set; }

		private readonly IOperationFactory _operationFactory;
		private readonly ILocationsNavigationService _locationsNavigationService;
		private readonly ICleanUpOrderStateCommand _cleanUpOrderStateCommand;
		private readonly IUserInteractionService _userInteractionService;

		public LocationSettingsConfirmationInteractor(
			IOperationFactory operationFactory,
			ILocationsNavigationService locationsNavigationService,
			ICleanUpOrderStateCommand cleanUpDefaultOrderModeCommand,
			IUserInteractionService userInteractionService)
		{
			_operationFactory = operationFactory;
			_locationsNavigationService = locationsNavigationService;
			_cleanUpOrderStateCommand = cleanUpDefaultOrderModeCommand;
			_userInteractionService = userInteractionService;
		}

		/// <summary>
		/// Virtual like the other members, so a subclass can change how the view model is stored or
		/// how navigation is routed.
		/// </summary>
		public virtual void Initialize(LocationSettingsConfirmationViewModel viewModel)
		{
			ViewModel = viewModel;
		}

		public virtual void Back()
		{
			_locationsNavigationService.NavigateBack(ViewModel);
		}

		public virtual void Back(ResultCode resultCode, SelectLocationFlowResult result)
		{
			_locationsNavigationService.NavigateBack(ViewModel, resultCode, result);
		}

		public virtual void StartOrderConfigurationFlow(LocationsParameters parameters)
		{
			_locationsNavigationService.StartOrderConfigurationFlow(ViewModel, parameters);
		}

		public virtual void StartDeliveryFromLocationSelectionFlow(DeliveryFromLocationsSelectionParameters parameters)
		{
			_locationsNavigationService.StartDeliveryFromLocationSelectionFlow(ViewModel, parameters);
		}

		public virtual void StartDeliveryAddressSelectionFlow(LocationsParameters parameters)
		{
			_locationsNavigationService.StartDeliveryAddressSelectionFlow(ViewModel, parameters);
		}

		public virtual void StartLocationSelectionFlow(LocationsParameters parameters)
		{
			_locationsNavigationService.StartLocationSelectionFlow(ViewModel, parameters);
		}

		public virtual void StartTableNumberSelectionFlow(TableSideNumberParameters parameters)
		{
			_locationsNavigationService.StartTableNumberSelectionFlow(ViewModel, parameters);
		}

		/// <summary>
		/// The error and cancellation token do not affect the steps below: the order state is
		/// cleared, the alert is shown and back navigation follows, in that order.
		/// </summary>
		public virtual async Task HandleLocationNotFoundErrorAsync(
			OperationError<NotFoundException> error,
			CancellationToken cancellationToken)
		{
			// The operation is built for the view model so its loading notification is tied to
			// this screen, and awaiting it makes the cleanup finish before the alert appears.
			await _operationFactory
				.Create(ViewModel)
				.WithLoadingNotification()
				.WithExpressionAsync(token => _cleanUpOrderStateCommand.InvokeAsync(token))
				.ExecuteAsync();

			// Awaited, so back navigation happens only after the user closes the alert.
			await _userInteractionService.ShowAlertAsync(
				Strings.ErrorDialog_Title,
				Strings.LocationNotFound_Error,
				Strings.ErrorDialog_Action_Ok);

			// isConfirmed false with requiresConfiguration true tells the screen receiving the
			// canceled result that no location was confirmed and that configuration is needed
			// again.
			var resultData = new SelectLocationFlowResult(isConfirmed: false, requiresConfiguration: true);
			Back(ResultCode.Canceled, resultData);
		}
	}
}
