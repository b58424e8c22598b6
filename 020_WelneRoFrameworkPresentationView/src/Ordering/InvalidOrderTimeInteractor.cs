/*
 * Handles an invalid-order-time error for table-side orders by asking the user whether to schedule
 * a pick-up or change location, then passing that choice to the order details interactor. The
 * public overload writes the outcome into the error's Handled flag. The parameterless overload
 * returns whether the dialog was shown.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails;
using WelneRo.Framework.Resources;
using FlexiMvvm.Operations;

namespace WelneRo.Framework.Presentation.Views.Ordering
{
    /// <summary>
    /// Represents the interactor to handle <see cref="InvalidOrderTimeException"/> errors.
    /// </summary>
    public class InvalidOrderTimeInteractor : CompositeInteractor, IInvalidOrderTimeInteractor
    {
        /// <summary>
        /// These indices follow the order in which the two option labels are passed to
        /// ShowTwoOptionsFlyoutAsync: schedule pick-up first, change location second.
        /// </summary>
        private const int TryPickUpOptionIndex = 0;
        private const int ChangeLocationOptionIndex = 1;

        private readonly IUserInteractionService _userInteractionService;
        private readonly IOrderingStateService _orderingStateService;
        private readonly IOrderDetailsInteractor _orderDetailsInteractor;

        public InvalidOrderTimeInteractor(

            IUserInteractionService userInteractionService,
            IOrderingStateService orderingStateService,
            IOrderDetailsInteractor orderDetailsInteractor,
            IChangeOrderConfigurationInteractor changeOrderConfigurationInteractor)
        {
            _userInteractionService = userInteractionService;
            _orderingStateService = orderingStateService;
            _orderDetailsInteractor = orderDetailsInteractor;
            // The change-configuration interactor is not kept in a field; it is only handed, with
            // the order details interactor, to the base class Attach.
            Attach(orderDetailsInteractor, changeOrderConfigurationInteractor);
        }

        /// <summary>
        /// Handles <see cref="InvalidOrderTimeException"/> errors raised by the SDK.
        /// </summary>
        /// <param name="error">the occurred <see cref="InvalidOrderTimeException"/> error instance during the SDK request.</param>
        /// <param name="cancellationToken">The cancellation token to cancel asynchronous operation.</param>
        public async Task HandleInvalidOrderTimeErrorAsync(OperationError<InvalidOrderTimeException> error, CancellationToken cancellationToken)
        {
            // Handled becomes true only when the table-side dialog was shown; in every other case
            // it is set to false.
            error.Handled = await HandleInvalidOrderTimeErrorAsync();
        }

        public async Task<bool> HandleInvalidOrderTimeErrorAsync()
        {
            var orderingState = await _orderingStateService.EnsureOrderConfigurationAsync();
            // A null state or a state with no LocationId returns false without asking anything, as
            // does any delivery mode other than TableSide.
            if (orderingState is { LocationId: not null } &&
                orderingState.DeliveryInfo.DeliveryMode == DeliveryMode.TableSide)
            {
                var host = GetHost();
                var selectedOptionIndex = await _userInteractionService.ShowTwoOptionsFlyoutAsync(
                    host,
                    Strings.TableSideMustBeOpen_Title,
                    Strings.TableSideMustBeOpen_Message,
                    Strings.TableSideMustBeOpen_SchedulePickUp,
                    Strings.TableSideMustBeOpen_ChangeLocation,
                    Strings.TableSideMustBeOpen_Warning);

                // An index other than 0 or 1 runs neither branch, yet the method still returns
                // true below.
                switch (selectedOptionIndex)
                {
                    case TryPickUpOptionIndex:
                        await _orderDetailsInteractor.RequestSelectPickupOptionsAsync();
                        break;

                    case ChangeLocationOptionIndex:
                        // Passes the current delivery info so the location change can start from
                        // what the order already has.
                        await _orderDetailsInteractor.RequestChangeOrderLocationAsync(orderingState.DeliveryInfo, false);
                        break;
                }

                return true;
            }

            return false;
        }
    }
}
