/*
 * Drives the welcome screen's location flow by passing requests to two attached child interactors.
 * Confirmation and selection requests go to the change-location-confirmation interactor.
 * HandleAsync catches a select-location result that still needs configuration and restarts
 * selection instead of passing the result on. When a location is not found, the interactor cleans
 * up order state behind a loading notification, shows an error alert, then asks for a location
 * again.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Locations.ChangeLocationConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Framework.Resources;
using WelneRo.Mitenex.Presentation.Navigation;

namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    public class WelcomeInteractor : CompositeInteractor, IWelcomeInteractor
    {
        private readonly INavigationService _navigationService;
        private readonly IChangeLocationConfirmationInteractor _changeLocationConfirmationInteractor;
        private readonly IChangeOrderConfigurationInteractor _changeLocationInteractor;
        private readonly IOperationFactory _operationsFactory;
        private readonly ICleanUpOrderStateCommand _cleanUpOrderStateCommand;
        private readonly IUserInteractionService _userInteractionService;

        public WelcomeInteractor(
            INavigationService navigationService,
            IChangeLocationConfirmationInteractor changeLocationConfirmationInteractor,
            IChangeOrderConfigurationInteractor changeLocationInteractor,
            IOperationFactory operationFactory,
            ICleanUpOrderStateCommand cleanUpOrderStateCommand,
            IUserInteractionService userInteractionService)
        {
            _navigationService = navigationService;
            _changeLocationConfirmationInteractor = changeLocationConfirmationInteractor;
            _changeLocationInteractor = changeLocationInteractor;
            _operationsFactory = operationFactory;
            _cleanUpOrderStateCommand = cleanUpOrderStateCommand;
            _userInteractionService = userInteractionService;
            // Registers both child interactors with the CompositeInteractor base once every field
            // is assigned; the methods below still call them directly through these fields.
            Attach(_changeLocationConfirmationInteractor, _changeLocationInteractor);
        }

        public void RequestChangeLocationConfirmation(LocationSettingsConfirmationParameters? parameters)
        {
            // The null-forgiving operator only silences the compiler warning, so a null argument
            // is passed on unchanged.
            _changeLocationConfirmationInteractor.ChangeLocationConfirmation(parameters!);
        }

        public void RequestSelectLocation()
        {
            // Location selection is started through the confirmation interactor's
            // order-configuration request, not through the order-configuration interactor field.
            _changeLocationConfirmationInteractor.RequestOrderConfiguration();
        }

        public override async Task<bool> HandleAsync(ResultCode resultCode, Result result, object? context = default)
        {
            // Only a SelectLocationFlowResult with RequiresConfiguration set is handled here;
            // every other result goes to the base class.
            if (result is SelectLocationFlowResult selectLocationFlowResult && selectLocationFlowResult.RequiresConfiguration)
            { 
                RequestSelectLocation();
                // Returns false after restarting selection rather than letting the base handler
                // process the result.
                return false;
            }

            return await base.HandleAsync(resultCode, result, context);
        }

        public async Task HandleLocationNotFoundExceptionAsync(
            OperationError<NotFoundException> operationError,
            CancellationToken cancellationToken)
        {
            // Without a host the cleanup operation cannot be created, so it is skipped, but the
            // alert and the new selection request still happen.
            var host = GetHost();
            if (host != null)
            {
                // Wraps the order-state cleanup command in an operation that shows a loading
                // notification (delay: 700) and is awaited before the alert appears.
                await _operationsFactory.Create(host)
                    .WithLoadingNotification(delay: 700)
                    .WithExpressionAsync(token => _cleanUpOrderStateCommand.InvokeAsync(token))
                    .ExecuteAsync();
            }

            await _userInteractionService.ShowAlertAsync(
                Strings.ErrorDialog_Title,
                Strings.LocationNotFound_Error,
                Strings.ErrorDialog_Action_Ok);

            // Runs only after the user dismisses the alert, so a new location is always requested
            // after a not-found error.
            RequestSelectLocation();
        }
    }
}
