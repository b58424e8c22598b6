/*
 * Sends order transfer, delivery info and cart rebuild requests to injected platform invokers, and
 * handles all three the same way. Each call validates input, checks for cancellation and
 * connectivity, calls the invoker, and on success passes the returned order to the base class's
 * UpdateOrderAsync. On failure a cancelled token wins; otherwise the matching error method runs
 * the base HandleErrorAsync, logs any domain or other exception it produces with the order or cart
 * id, and lets that exception propagate. If the handler completes without throwing, the public
 * method rethrows the original exception, so every failure reaches the caller.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using FlexiMvvm;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    public class OrderTransferService :
        OrderServiceBase,
        IOrderTransferService
    {
        public OrderTransferService(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            IOrderErrorResponseHandler errorHandler,
            IOrderTransferPlatformInvoker platformInvoker,
            ISetDeliveryInfoInvoker setDeliveryInfoInvoker,
            IRebuildCartInvoker rebuildCartInvoker,
            ILoggerFactory loggerFactory
        )
            : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            // The constructor stores its arguments as given and checks none of them for null.
            OrderTransferInvoker = platformInvoker;
            SetDeliveryInfoInvoker = setDeliveryInfoInvoker;
            RebuildCartInvoker = rebuildCartInvoker;
        }

        protected IOrderTransferPlatformInvoker OrderTransferInvoker { get; }
        
        protected ISetDeliveryInfoInvoker SetDeliveryInfoInvoker { get; }
        
        protected IRebuildCartInvoker RebuildCartInvoker { get; }

        public async Task<OrderTransferResult> TransferOrderAsync(
            TransferOrderRequest request,
            CancellationToken cancellationToken = default(CancellationToken)
        )
        {
            // The request is checked first, before cancellation and the connection check.
            request.NotNull();
            cancellationToken.ThrowIfCancellationRequested();
            ConnectivityService.CheckConnection();

            OrderTransferResult result;

            try
            {
                result = await OrderTransferInvoker
                    .TransferOrderAsync(request, cancellationToken)
                    .ConfigureAwait(false);

            }
            catch (Exception ex)
            {
                // When the token is cancelled during a failed call, the caller gets
                // OperationCanceledException, and error handling and logging are skipped.
                cancellationToken.ThrowIfCancellationRequested();
                await TransferOrderOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                // Reached only when the error method returns normally; the bare throw rethrows the
                // invoker's exception with its original stack trace.
                throw;
            }

            // This step sits outside the try, so a failure while storing the result is not routed
            // through the error method or logged here.
            await UpdateOrderAsync(result.Order).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Virtual, so a subclass can replace how transfer failures are handled and logged.
        /// </summary>
        protected virtual async Task TransferOrderOnErrorAsync(
            TransferOrderRequest request,
            Exception exception,
            CancellationToken cancellationToken
        )
        {
            // Catch order matters: OperationCanceledException is passed on without a log entry,
            // DomainException is logged with the order and location ids, and any other exception
            // is logged the same way; none of them is swallowed.
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                await HandleErrorAsync(exception, cancellationToken: cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException oex)
            {
                oex.Rethrow();
            }
            catch (DomainException dex)
            {
                Logger.LogError(dex, dex.FormatForLog(
                    $"Failed to transfer order Id='{request.OrderId}' to location Id='{request.LocationId}'",
                    nameof(TransferOrderOnErrorAsync)));
                dex.Rethrow();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, ex.FormatForLog(
                    $"Failed to transfer order Id='{request.OrderId}' to location Id='{request.LocationId}'",
                    nameof(TransferOrderOnErrorAsync)));
                ex.Rethrow();
                throw new OrderException(Strings.Exception_Generic_Message, ex);
            }
        }

        public async Task<Models.Order> SetDeliveryInfoAsync(
            SetDeliveryInfoRequest request,
            CancellationToken cancellationToken = default(CancellationToken)
        )
        {
            request.NotNull();
            cancellationToken.ThrowIfCancellationRequested();
            ConnectivityService.CheckConnection();

            Models.Order result;

            try
            {
                result = await SetDeliveryInfoInvoker
                    .SetDeliveryInfoAsync(request, cancellationToken)
                    .ConfigureAwait(false);

            }
            catch (Exception ex)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await SetDeliveryInfoOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                throw;
            }

            // Here the invoker returns the order itself rather than a wrapper, so the order is
            // stored as it was received.
            await UpdateOrderAsync(result).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Same shape as TransferOrderOnErrorAsync, but the log message names only the order id.
        /// </summary>
        protected virtual async Task SetDeliveryInfoOnErrorAsync(
            SetDeliveryInfoRequest request,
            Exception exception,
            CancellationToken cancellationToken
        )
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                await HandleErrorAsync(exception, cancellationToken: cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException oex)
            {
                oex.Rethrow();
            }
            catch (DomainException dex)
            {
                Logger.LogError(dex, dex.FormatForLog(
                    $"Failed to set delivery info for order Id='{request.OrderId}'",
                    nameof(SetDeliveryInfoOnErrorAsync)));
                dex.Rethrow();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, ex.FormatForLog(
                    $"Failed to set delivery info for order Id='{request.OrderId}'",
                    nameof(SetDeliveryInfoOnErrorAsync)));
                ex.Rethrow();
                throw new OrderException(Strings.Exception_Generic_Message, ex);
            }
        }

        public async Task<CartRebuildResult> RebuildCartAsync(string cartId,
            CancellationToken cancellationToken = default)
        {
            // Here a null, empty or whitespace id is rejected with ArgumentException before
            // cancellation or connectivity are checked.
            if (string.IsNullOrWhiteSpace(cartId))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(cartId));
            }

            cancellationToken.ThrowIfCancellationRequested();
            ConnectivityService.CheckConnection();

            CartRebuildResult result;

            try
            {
                result = await RebuildCartInvoker.InvokeAsync(cartId, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await OnRebuildCartErrorAsync(cartId, ex, cancellationToken).ConfigureAwait(false);
                throw;
            }

            // Only the rebuilt order is stored; the lost products are just returned to the caller.
            await UpdateOrderAsync(result.Order).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Private rather than virtual, so subclasses cannot change how rebuild failures are
        /// handled; the log entries carry the cart id.
        /// </summary>
        private async Task OnRebuildCartErrorAsync(
            string cartId,
            Exception exception,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                await HandleErrorAsync(exception, cancellationToken: cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException oex)
            {
                oex.Rethrow();
            }
            catch (DomainException dex)
            {
                Logger.LogError(dex, dex.FormatForLog(
                    $"Failed to rebuild cart with Id='{cartId}'",
                    nameof(OnRebuildCartErrorAsync)));
                dex.Rethrow();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, ex.FormatForLog(
                    $"Failed to rebuild cart with Id='{cartId}'",
                    nameof(OnRebuildCartErrorAsync)));
                ex.Rethrow();
                throw new OrderException(Strings.Exception_Generic_Message, ex);
            }
        }
    }
}
