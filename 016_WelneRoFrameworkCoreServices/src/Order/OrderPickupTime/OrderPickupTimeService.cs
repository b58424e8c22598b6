/*
 * Sets an order's pickup time through a platform invoker and keeps the stored order in step with
 * the result. Each public method checks the request for null, honours cancellation and checks
 * connectivity before calling the invoker. On success the returned order is stored. On failure the
 * current order is invalidated and the shared error handler runs before the original exception is
 * rethrown. SetPickupTimeAsync picks the invoker call from the request's TimeMode, while
 * SetPickupTimeAsapAsync always makes the ASAP call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderPickupTime
{
    public class OrderPickupTimeService : OrderServiceBase, IOrderPickupTimeService
    {
        public OrderPickupTimeService(IConnectivityService connectivityService, IOrderRepository orderRepository, IOrderErrorResponseHandler errorHandler, IOrderPickupTimePlatformInvoker platformInvoker, ILoggerFactory loggerFactory)
            : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker;
        }

        protected IOrderPickupTimePlatformInvoker PlatformInvoker { get; }

        public async Task<Models.Order> SetPickupTimeAsync(SetPickupTimeRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();

            cancellationToken.ThrowIfCancellationRequested();
            ConnectivityService.CheckConnection();
            Models.Order result;
            try
            {
                // An ASAP request takes the as-soon-as-possible invoker call; any other the later-time one.
                result = request.TimeMode == Models.TimeMode.Asap
                    ? await PlatformInvoker.SetPickupTimeAsapAsync(request, cancellationToken).ConfigureAwait(false)
                    : await PlatformInvoker.SetPickupTimeLaterAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // A cancelled token turns any invoker failure into OperationCanceledException and
                // skips the error hook.
                cancellationToken.ThrowIfCancellationRequested();
                await SetPickupTimeOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                // This is reached only when the error hook returns normally, and it rethrows the
                // invoker's exception unchanged.
                throw;
            }
            await SetPickupTimeOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Ignores request.TimeMode: for example, a request built with a later mode and a
        /// DemandedWhen is still sent to the ASAP invoker call.
        /// </summary>
        public async Task<Models.Order> SetPickupTimeAsapAsync(SetPickupTimeRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();

            cancellationToken.ThrowIfCancellationRequested();
            ConnectivityService.CheckConnection();
            Models.Order result;
            try
            {
                result = await PlatformInvoker.SetPickupTimeAsapAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await SetPickupTimeOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                throw;
            }
            await SetPickupTimeOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Both public methods share this hook, so overriding it changes the ASAP and later-time
        /// paths alike; the base version stores the returned order and ignores the request and
        /// token.
        /// </summary>
        protected virtual async Task SetPickupTimeOnCompletedAsync(SetPickupTimeRequest request, Models.Order result, CancellationToken cancellationToken = default)
        {
            await UpdateOrderAsync(result).ConfigureAwait(false);
        }

        protected virtual async Task SetPickupTimeOnErrorAsync(SetPickupTimeRequest request, Exception exception, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // The current order is invalidated before error handling, so it is read again even when
            // the handler then throws.
            await InvalidateCurrentOrderAsync().ConfigureAwait(false);

            try
            {
                await HandleErrorAsync(exception, null, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation raised by the handler propagates without a log entry.
                throw;
            }
            catch (Exception ex)
            {
                // The log names the time mode and the order id, and then the handler's own
                // exception replaces the invoker's.
                Logger.LogError(ex, ex.FormatForLog(
                    $"Failed to set pickup time with mode {request.TimeMode} for order id='{request.OrderId}'"));
                throw;
            }
        }
    }
}
