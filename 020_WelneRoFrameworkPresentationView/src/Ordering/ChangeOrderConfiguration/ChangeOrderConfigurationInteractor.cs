/*
 * Finishes a location change for the current order once the location selection flow returns. The
 * selected configuration is read from the configuration container by request id. With no current
 * order it only becomes the default order mode; otherwise the current order is transferred under a
 * loading operation on the host view model. After a transfer, untransferred products lead to the
 * lost-products screen, otherwise a location-changed message shows, and an expired order produces
 * an error message.
 */
using FlexiMvvm;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Resources;
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Presentation.Views.Ordering.LostProducts;
using WelneRo.Framework.Core.Services.Order;

namespace WelneRo.Framework.Presentation.Views.Ordering.ChangeOrderConfiguration
{
    public class ChangeOrderConfigurationInteractor : InteractorBase, IChangeOrderConfigurationInteractor
    {
        private readonly ICurrentOrderTransferCommand _orderTransferCommand;
        private readonly IGetOrderingStateCommand _getOrderingStateCommand;
        private readonly ISetDefaultOrderModeCommand _setDefaultOrderModeCommand;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IOrderConfigurationContainer _orderConfigurationContainer;
        private readonly IOrderingNavigationService _orderingNavigationService;
        /// <summary>
        /// Not readonly because SetOperationFactory can replace it; the replacement is used by
        /// later transfers.
        /// </summary>
        private IOperationFactory _operationFactory;

        public ChangeOrderConfigurationInteractor(
            ICurrentOrderTransferCommand orderTransferCommand,
            IGetOrderingStateCommand getOrderingStateCommand,
            ISetDefaultOrderModeCommand setDefaultOrderModeCommand,
            IUserInteractionService userInteractionService,
            IOrderConfigurationContainer orderConfigurationContainer,
            IOrderingNavigationService orderingNavigationService,
            IOperationFactory operationFactory)
        {
            _orderTransferCommand = orderTransferCommand.NotNull();
            _getOrderingStateCommand = getOrderingStateCommand.NotNull();
            _setDefaultOrderModeCommand = setDefaultOrderModeCommand.NotNull();
            _userInteractionService = userInteractionService.NotNull();
            _orderConfigurationContainer = orderConfigurationContainer.NotNull();
            _orderingNavigationService = orderingNavigationService.NotNull();
            _operationFactory = operationFactory.NotNull();
        }

        /// <summary>
        /// Only an Ok result from the location selection flow is consumed and reported as handled
        /// with true; anything else returns false.
        /// </summary>
        public override async Task<bool> HandleAsync(ResultCode resultCode, Result result, object context)
        {
            if (result is SelectLocationFlowResult selectLocationFlowResult
                && resultCode == ResultCode.Ok)
            {
                await HandleChangeLocationResultAsync(selectLocationFlowResult.RequestId);

                return true;
            }

            return false;
        }

        public async Task HandleChangeLocationResultAsync(string requestId)
        {
            // A missing entry means there is nothing to apply, and the method ends without side
            // effects.
            var isFound = await _orderConfigurationContainer
                .TryGetValueAsync<OrderConfiguration>(requestId, out var configuration);

            if (isFound)
            {
                await CheckOrderTransferAsynс(configuration);

                // Removal comes after the transfer check, so if that check throws, the
                // configuration stays in the container.
                await _orderConfigurationContainer.RemoveValueAsync(requestId);
            }
        }

        private async Task CheckOrderTransferAsynс(OrderConfiguration configuration)
        {
            ILifecycleViewModel host = GetHost();

            // Without a host there is nothing to run operations or navigate on, so neither the
            // default mode nor the order is updated, yet the caller still removes the
            // configuration.
            if (host == null)
            {
                return;
            }

            var orderingState = await _getOrderingStateCommand.InvokeAsync();

            var orderId = orderingState?.OrderId;

            // A missing ordering state and a state without an order id both land here, so only the
            // default order mode changes, with no loading notification.
            if (orderId == null)
            {
                await UpdateDefaultOrderModeAsync(configuration);

                return;
            }

            // Only OrderNotFoundException gets a dedicated handler here; other failures are left
            // to the operation's default handling.
            await _operationFactory
                .Create(host)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => UpdateOrderConfigurationAsync(configuration, cancellationToken))
                .OnSuccess(OnSuccess)
                .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                .ExecuteAsync();
        }

        public async Task UpdateDefaultOrderModeAsync(OrderConfiguration configuration)
        {
            // Copies the location and delivery fields from the configuration one by one; a field
            // added to OrderConfiguration is not carried over unless it is listed here.
            var orderRequest = new SetOrderModeParamsRequest(new OrderModeParams
            {
                DeliveryInfo = configuration.DeliveryInfo,
                LocationId = configuration.LocationId,
                ExternalLocationId = configuration.ExternalLocationId,
                LocationAddress = configuration.LocationAddress,
                LocationName = configuration.LocationName,
                SupportedDeliveryModes = configuration.SupportedDeliveryModes
            });

            await _setDefaultOrderModeCommand.InvokeAsync(orderRequest);
        }

        private void OnSuccess(OrderTransferResult result)
        {
            // A null result shows neither the lost-products screen nor the confirmation.
            if (result is not null)
            {
                if (result.ProductsNotTransferred.Any())
                {
                    // Only product names are passed on; for example, two untransferred products
                    // yield a two-name list for the lost-products screen.
                    var parameters = result.ProductsNotTransferred.Select(x => x.Name).ToList();

                    HandleLostProducts(parameters);
                }
                else
                {
                    _userInteractionService.ShowInAppMessageNotification(Strings.ChangeLocation_NotificationMessage_LocationChanged);
                }
            }
        }

        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            if (error.Exception.IsOrderExpired)
            {
                _userInteractionService.ShowInAppErrorNotification(Strings.Order_ExpiredNotification);
            }
            else
            {
                // Clearing Handled leaves a not-found error that is not an expiry to whatever
                // handling the operation applies to unhandled errors.
                error.Handled = false;
            }
        }

        private async Task<OrderTransferResult> UpdateOrderConfigurationAsync(OrderConfiguration configuration, CancellationToken cancellationToken)
        {
            var request = new TransferCurrentOrderRequest(configuration.LocationId, configuration.DeliveryInfo);
            return await _orderTransferCommand.InvokeAsync(request, cancellationToken);
        }

        private void HandleLostProducts(IList<string> parameters)
        {
            var host = GetHost();
            if (host is not null)
            {
                // Navigation needs a host that can receive results; for a host that cannot,
                // nothing is shown.
                if (host is ILifecycleViewModelWithResultHandler resultHandler)
                {
                    _orderingNavigationService.NavigateToLostProducts(resultHandler, new LostProductsParameters(parameters));
                }
            }
        }

        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _operationFactory = operationFactory;
        }
    }
}
