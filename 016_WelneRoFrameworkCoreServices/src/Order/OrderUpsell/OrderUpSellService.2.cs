/*
 * Adds up-sells through the platform invoker, wrapped in the connectivity check, error handling
 * and checkout order storage inherited from CheckoutOrderServiceBase. The request must be non-null
 * and the connection is checked before the platform is called. On success the returned order is
 * stored as the checkout order. On failure the current checkout order is invalidated and the
 * exception is passed to the base error handling. If that handling throws something other than a
 * cancellation, the handler's exception is logged with the product ids and order id, then
 * rethrown. If handling completes without throwing, the original exception is rethrown.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderUpSell
{
    public class OrderUpSellService : CheckoutOrderServiceBase, IOrderUpSellService
    {
        public OrderUpSellService(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            ICheckoutOrderContainer checkoutOrderContainer,
            IOrderErrorResponseHandler errorHandler,
            IOrderUpSellPlatformInvoker platformInvoker,
            ILoggerFactory loggerFactory)
            : base(
                connectivityService,
                orderRepository,
                checkoutOrderContainer,
                errorHandler,
                loggerFactory)
        {
            PlatformInvoker = platformInvoker;
        }

        protected IOrderUpSellPlatformInvoker PlatformInvoker { get; }

        public async Task<CheckoutOrder> CallAddUpSellsAsync(AddUpSellRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();
            cancellationToken.ThrowIfCancellationRequested();

            ConnectivityService.CheckConnection();

            CheckoutOrder result;
            try
            {
                result =
                    await PlatformInvoker.CallAddUpSellsAsync(request, cancellationToken)
                        .ConfigureAwait(
                            false);
            }
            catch (Exception exception)
            {
                // If the failure came from cancellation, this throws OperationCanceledException
                // and skips the error path, so the stored order is not invalidated.
                cancellationToken.ThrowIfCancellationRequested();
                await AddUpSellOnErrorAsync(request, exception, cancellationToken).ConfigureAwait(false);
                // Reached only when the error hook returns normally. `throw;` rethrows the
                // platform's exception with its stack trace.
                throw;
            }

            await AddUpSellOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Overridable hook for the failure path.
        /// </summary>
        protected virtual async Task AddUpSellOnErrorAsync(AddUpSellRequest request, Exception exception, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Runs before the error handler so the stored order is dropped even when the handler
            // throws.
            await InvalidateCurrentCheckoutOrderAsync().ConfigureAwait(false);
            try
            {
                await HandleErrorAsync(exception, null, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException e)
            {
                e.Rethrow();
            }
            catch (Exception ex)
            {
                // For example, items with ProductId "a" and "b" log as ids='a,b'.
                string addUpSellIds = string.Join(",", request.AddUpSellItems.Select(x => x.ProductId));

                Logger.LogError(
                    ex,
                    ex.FormatForLog(
                        $"Failed to add up sell ids='{addUpSellIds}' to order id='{request.OrderId}'",
                        "AddUpSellOnErrorAsync"));
                ex.Rethrow();
            }
        }

        /// <summary>
        /// Overridable hook for the success path. By default it stores the platform's returned
        /// order.
        /// </summary>
        protected virtual async Task AddUpSellOnCompletedAsync(AddUpSellRequest request, CheckoutOrder result, CancellationToken cancellationToken = default)
        {
            await UpdateCheckoutOrderAsync(result).ConfigureAwait(false);
        }
    }
}
