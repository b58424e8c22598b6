/*
 * Applies or removes an order coupon through a platform invoker and passes each outcome on to the
 * base class's order-state methods. Both public operations run the same steps: reject a null
 * request, honour cancellation, check connectivity, then call the invoker. A successful call hands
 * the returned order to the matching completion hook, which passes it to UpdateOrderAsync. A
 * failed call goes to the matching error hook, which invalidates the current order before handing
 * the exception to HandleErrorAsync. The hooks are virtual, so subclasses can change what happens
 * after each outcome while the public sequence stays fixed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderCoupon
{
    public class OrderCouponService : OrderServiceBase, IOrderCouponService
    {
        public OrderCouponService(IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            IOrderErrorResponseHandler errorHandler,
            IOrderCouponPlatformInvoker platformInvoker,
            ILoggerFactory loggerFactory)
            : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker;
        }

        protected IOrderCouponPlatformInvoker PlatformInvoker { get; }

        public async Task<Models.Order> ApplyOrderCouponAsync(
            ApplyOrderCouponRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            cancellationToken.ThrowIfCancellationRequested();

            ConnectivityService.CheckConnection();

            Models.Order result;

            try
            {
                result = await PlatformInvoker.CallApplyOrderCouponAsync(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // If the token was cancelled during the call, this throws
                // OperationCanceledException in place of the original exception, and the error
                // hook is skipped.
                cancellationToken.ThrowIfCancellationRequested();
                await ApplyCouponOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                // Reached only when the error hook returns normally; the original invoker
                // exception is then rethrown with its stack trace intact.
                throw;
            }

            // Runs only after a successful call, so the returned order reaches the completion hook
            // before the caller sees it.
            await ApplyCouponOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);

            return result;
        }

        public async Task<Models.Order> RemoveOrderCouponAsync(
            RemoveOrderCouponRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();

            cancellationToken.ThrowIfCancellationRequested();

            ConnectivityService.CheckConnection();

            Models.Order result;

            try
            {
                result = await PlatformInvoker.CallRemoveOrderCouponAsync(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await RemoveCouponOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                throw;
            }

            await RemoveCouponOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);

            return result;
        }

        protected virtual async Task ApplyCouponOnErrorAsync(
            ApplyOrderCouponRequest request,
            Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // The current order is invalidated before the handler runs, so this happens even when
            // HandleErrorAsync throws.
            await InvalidateCurrentOrderAsync().ConfigureAwait(false);
            try
            {
                // The second argument is passed as null. If HandleErrorAsync throws, that
                // exception, not the invoker's, is what reaches the caller; if it returns, the
                // caller gets the invoker's exception through the rethrow in
                // ApplyOrderCouponAsync.
                await HandleErrorAsync(exception, null, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is rethrown without logging, so it is not reported as a coupon
                // failure.
                throw;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex,
                    ex.FormatForLog(
                        $"Failed to apply promocode coupon='{request.OrderCoupon}' from order id='{request.OrderId}'",
                        nameof(ApplyCouponOnErrorAsync)));
                throw;
            }
        }

        protected virtual async Task ApplyCouponOnCompletedAsync(
            ApplyOrderCouponRequest request,
            Models.Order result,
            CancellationToken cancellationToken = default)
        {
            await UpdateOrderAsync(result).ConfigureAwait(false);
        }

        protected virtual async Task RemoveCouponOnErrorAsync(
            RemoveOrderCouponRequest request,
            Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // Same order as the apply path: invalidate first, then hand the exception to the
            // handler.
            await InvalidateCurrentOrderAsync().ConfigureAwait(false);
            try
            {
                await HandleErrorAsync(exception, null, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex,
                    ex.FormatForLog($"Failed to remove promocode from order id='{request.OrderId}'",
                        nameof(RemoveCouponOnErrorAsync)));
                throw;
            }
        }

        protected virtual async Task RemoveCouponOnCompletedAsync(
            RemoveOrderCouponRequest request,
            Models.Order result,
            CancellationToken cancellationToken = default)
        {
            // Mirrors ApplyCouponOnCompletedAsync; the request itself is not used.
            await UpdateOrderAsync(result).ConfigureAwait(false);
        }
    }
}
