/*
 * Applies and removes rewards on a checkout order through a platform invoker. Both public
 * operations run the same pipeline: a null check and a cancellation check, a connectivity check,
 * then the invoker call. On success, the returned order goes to UpdateCheckoutOrderAsync from the
 * base class. On failure, the current checkout order is invalidated, the exception goes to
 * HandleErrorAsync, and an exception is rethrown. The virtual OnCompleted and OnError hooks let
 * subclasses change either outcome.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using FlexiMvvm;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderReward
{
    public class OrderRewardsService : CheckoutOrderServiceBase, IOrderRewardsService
    {
        public OrderRewardsService(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            ICheckoutOrderContainer checkoutOrderContainer,
            IOrderErrorResponseHandler errorHandler,
            IOrderRewardsPlatformInvoker platformInvoker,
            ILoggerFactory loggerFactory) : base(connectivityService, orderRepository, checkoutOrderContainer, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker;
        }

        /// <summary>
        /// Set once in the constructor; subclasses that override the hooks can reach the invoker
        /// through it.
        /// </summary>
        protected IOrderRewardsPlatformInvoker PlatformInvoker { get; }

        public async Task<CheckoutOrder> SetOrderRewardAsync(SetOrderRewardRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();

            cancellationToken.ThrowIfCancellationRequested();

            ConnectivityService.CheckConnection();

            CheckoutOrder result;

            try
            {
                result = await PlatformInvoker.SetOrderRewardAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                // A cancelled token turns any invoker failure into OperationCanceledException
                // here, which skips both invalidation and error handling.
                cancellationToken.ThrowIfCancellationRequested();

                await SetOrderRewardOnErrorAsync(request, exception, cancellationToken).ConfigureAwait(false);

                // Reached only if the error hook finishes without throwing; rethrows the invoker's
                // original exception with its stack intact.
                throw;
            }

            // Runs only after a successful call, so the caller gets the order only once
            // UpdateCheckoutOrderAsync has completed.
            await SetOrderRewardOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);

            return result;
        }

        protected virtual async Task SetOrderRewardOnCompletedAsync(SetOrderRewardRequest request, CheckoutOrder result, CancellationToken cancellationToken = default)
        {
            await UpdateCheckoutOrderAsync(result)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Invalidation comes before the handler, so it still happens when HandleErrorAsync throws.
        /// Cancellation is rethrown without logging. Any other exception from the handler is logged
        /// with both ids and replaces the original one: if the handler throws, the caller never
        /// sees the invoker's exception.
        /// </summary>
        protected virtual async Task SetOrderRewardOnErrorAsync(SetOrderRewardRequest request, Exception exception, CancellationToken cancellationToken = default)
        {
			cancellationToken.ThrowIfCancellationRequested();
			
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
                Logger.LogError(ex, ex.FormatForLog($"Failed to apply the reward with id='{request.RewardId}' to the order id='{request.OrderId}'"));
                ex.Rethrow();
            }
        }

        /// <summary>
        /// Mirrors SetOrderRewardAsync step for step, calling the invoker's remove operation and
        /// the remove hooks instead.
        /// </summary>
        public async Task<CheckoutOrder> RemoveOrderRewardAsync(RemoveOrderRewardRequest request, CancellationToken cancellationToken = default)
        {
			request.NotNull();
			
            cancellationToken.ThrowIfCancellationRequested();

            ConnectivityService.CheckConnection();

            CheckoutOrder result;

            try
            {
                result = await PlatformInvoker.RemoveOrderRewardAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                cancellationToken.ThrowIfCancellationRequested();

                await RemoveOrderRewardOnErrorAsync(request, exception, cancellationToken).ConfigureAwait(false);

                throw;
            }

            await RemoveOrderRewardOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);

            return result;
        }

        protected virtual async Task RemoveOrderRewardOnCompletedAsync(RemoveOrderRewardRequest request, CheckoutOrder result, CancellationToken cancellationToken = default)
        {
            await UpdateCheckoutOrderAsync(result)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Same steps as SetOrderRewardOnErrorAsync; only the logged message differs.
        /// </summary>
        protected virtual async Task RemoveOrderRewardOnErrorAsync(RemoveOrderRewardRequest request, Exception exception, CancellationToken cancellationToken = default)
        {
			cancellationToken.ThrowIfCancellationRequested();
			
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
                Logger.LogError(ex, ex.FormatForLog($"Failed to remove the reward with id='{request.RewardId}' to the order id='{request.OrderId}'"));
                ex.Rethrow();
            }
        }
    }
}
