/*
 * Adds, updates and deletes products in an order through a platform invoker, then keeps the
 * locally held order in step with the result. Each public method runs the same steps in order: a
 * null check on the request, a cancellation check, a connectivity check, then the invoker call. On
 * success, a virtual completion hook stores the returned order through UpdateOrderAsync. On
 * failure, a virtual error hook invalidates the current order and passes the exception to the base
 * error handler before the original exception is rethrown. The add path also marks the added line
 * with the request's suggested-sell flag before storing it.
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
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public class OrderProductsModificationService : OrderServiceBase, IOrderProductsModificationService
    {
        public OrderProductsModificationService(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            IOrderErrorResponseHandler errorHandler,
            IOrderProductsModificationPlatformInvoker platformInvoker,
            ILoggerFactory loggerFactory)
            : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker;
        }

        protected IOrderProductsModificationPlatformInvoker PlatformInvoker { get; }

        public async Task<WelneRo.Framework.Core.Services.Order.Models.Order> AddProductAsync(
            [NotNull] AddProductRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            // Checked before the connectivity check and the remote call, so an already cancelled
            // request fails with OperationCanceledException without touching the network.
            cancellationToken.ThrowIfCancellationRequested();

            // Sits outside the try block, so whatever it throws skips the error hook and leaves
            // the current order as it is.
            ConnectivityService.CheckConnection();

            Models.Order result;
            try
            {
                result = await PlatformInvoker.CallAddProductAsync(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // If cancellation was requested by the time the call failed, this throws
                // OperationCanceledException in place of the invoker's exception, and the error
                // hook and order invalidation are skipped.
                cancellationToken.ThrowIfCancellationRequested();
                await AddProductOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                // Rethrows the invoker's exception with its stack trace intact; this is reached
                // only when the error hook returns normally.
                throw;
            }

            // The completion hook runs outside the try block, so a failure while storing the
            // result does not reach the error hook.
            await AddProductOnCompletedAsync(request, result, cancellationToken)
                .ConfigureAwait(false);

            return result;
        }

        public async Task<WelneRo.Framework.Core.Services.Order.Models.Order> UpdateProductAsync(
            [NotNull] UpdateProductRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            cancellationToken.ThrowIfCancellationRequested();

            ConnectivityService.CheckConnection();

            Models.Order result;
            try
            {
                result = await PlatformInvoker.CallUpdateProductAsync(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await UpdateProductOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                throw;
            }

            await UpdateProductOnCompletedAsync(request, result, cancellationToken)
                .ConfigureAwait(false);

            return result;
        }

        protected virtual async Task AddProductOnErrorAsync(
            AddProductRequest request,
            Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            // Runs before the error handler and outside its try block, so the invalidation takes
            // effect even when handling then fails.
            await InvalidateCurrentOrderAsync().ConfigureAwait(false);

            try
            {
                await HandleErrorAsync(exception, cancellationToken: cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException canceledException)
            {
                // A cancellation raised by the handler is passed on without logging, so
                // cancellations never reach the error log.
                canceledException.Rethrow();
            }
            catch (Exception handleException)
            {
                // Any other failure of the handler itself is logged with the product and order ids
                // before being rethrown.
                Logger.LogError(
                    handleException,
                    handleException.FormatForLog(
                        $"Failed to add product id='{request.ProductId}' to order id='{request.OrderId}'"));
                handleException.Rethrow();
            }
        }

        /// <summary>
        /// Same sequence as AddProductOnErrorAsync; only the log message differs.
        /// </summary>
        protected virtual async Task UpdateProductOnErrorAsync(
            UpdateProductRequest request,
            Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            await InvalidateCurrentOrderAsync().ConfigureAwait(false);

            try
            {
                await HandleErrorAsync(exception, cancellationToken: cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException canceledException)
            {
                canceledException.Rethrow();
            }
            catch (Exception handleException)
            {
                Logger.LogError(
                    handleException,
                    handleException.FormatForLog(
                        $"Failed to update product id='{request.ProductId}' in order id='{request.OrderId}'"));
                handleException.Rethrow();
            }
        }

        /// <summary>
        /// The flag is written into the returned order before UpdateOrderAsync, so the stored copy
        /// already carries it.
        /// </summary>
        protected virtual async Task AddProductOnCompletedAsync(
            AddProductRequest request,
            Models.Order result,
            CancellationToken cancellationToken = default)
        {
            UpdateSuggestedSell(request, result);
            await UpdateOrderAsync(result).ConfigureAwait(false);
        }

        protected virtual async Task UpdateProductOnCompletedAsync(
            UpdateProductRequest request,
            Models.Order result,
            CancellationToken cancellationToken = default)
        {
            await UpdateOrderAsync(result).ConfigureAwait(false);
        }

        public async Task<WelneRo.Framework.Core.Services.Order.Models.Order> DeleteProductAsync(
            [NotNull] DeleteProductRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            cancellationToken.ThrowIfCancellationRequested();

            ConnectivityService.CheckConnection();

            Models.Order result;
            try
            {
                result = await PlatformInvoker.CallDeleteProductAsync(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await DeleteProductOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                throw;
            }

            await DeleteProductOnCompletedAsync(request, result, cancellationToken)
                .ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Same sequence as the add and update error hooks, with a delete-specific log message.
        /// </summary>
        protected virtual async Task DeleteProductOnErrorAsync(
            DeleteProductRequest request,
            Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            await InvalidateCurrentOrderAsync().ConfigureAwait(false);

            try
            {
                await HandleErrorAsync(exception, cancellationToken: cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException canceledException)
            {
                canceledException.Rethrow();
            }
            catch (Exception handleException)
            {
                Logger.LogError(
                    handleException,
                    handleException.FormatForLog(
                        $"Failed to delete product id='{request.ProductId}' from order id='{request.OrderId}'"));
                handleException.Rethrow();
            }
        }

        protected virtual async Task DeleteProductOnCompletedAsync(
            DeleteProductRequest request,
            Models.Order result,
            CancellationToken cancellationToken = default)
        {
            await UpdateOrderAsync(result).ConfigureAwait(false);
        }

        /// <summary>
        /// Marks only the first line with the requested ProductId that does not yet hold a
        /// suggested-sell key. For example, if the order has two lines of product 7 and the first
        /// is already marked, the second gets the flag. If no line matches, nothing changes.
        /// </summary>
        private void UpdateSuggestedSell(AddProductRequest addProductRequest, Models.Order result)
        {
            var orderProduct = result.Products.FirstOrDefault(
                x => x.ProductId == addProductRequest.ProductId && !x.ContainsSuggestedSellKey());
            orderProduct?.AddSuggestedSellValue(addProductRequest.IsSuggestedSell);
        }
    }
}
