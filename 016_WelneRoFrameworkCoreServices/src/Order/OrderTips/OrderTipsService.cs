/*
 * Reads the tips configuration and sets tips on an order through two platform invokers. Each call
 * checks cancellation and connectivity, then calls its invoker. On failure, a cancelled token
 * takes precedence; otherwise the exception goes through HandleErrorAsync and is rethrown. Only a
 * successful SetTipsAsync has a follow-up step, which passes the returned order to
 * UpdateOrderAsync. Unlike the rewards flow, nothing is invalidated on error.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using FlexiMvvm;
using Microsoft.Extensions.Logging;
using OrderModel = WelneRo.Framework.Core.Services.Order.Models.Order;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    public class OrderTipsService : OrderServiceBase, IOrderTipsService
    {
        public OrderTipsService(
            IGetTipsConfigInvoker getTipsConfigInvoker,
            ISetTipsInvoker setTipsInvoker,
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            IOrderErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory)
        : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            // Both invokers go through NotNull at construction, before any call uses them.
            GetTipsConfigInvoker = getTipsConfigInvoker.NotNull();
            SetTipsInvoker = setTipsInvoker.NotNull();
        }

        protected IGetTipsConfigInvoker GetTipsConfigInvoker { get; }

        protected ISetTipsInvoker SetTipsInvoker { get; }

        public async Task<Models.TipsConfig> GetTipsConfigAsync(CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            
            ConnectivityService.CheckConnection();

            try
            {
                var response = await GetTipsConfigInvoker.GetTipsConfigAsync(cancellationToken).ConfigureAwait(false);

                // The configuration is returned as is; no success hook or order update follows.
                return response;
            }
            catch (Exception e)
            {
                cancellationToken.ThrowIfCancellationRequested();
                
                await GetTipsConfigOnErrorAsync(e, cancellationToken).ConfigureAwait(false);

                // Rethrows the invoker's original exception; reached only when HandleErrorAsync
                // returns without throwing.
                throw;
            }
        }

        public async Task<OrderModel> SetTipsAsync(SetTipsRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();
            
            cancellationToken.ThrowIfCancellationRequested();
            
            ConnectivityService.CheckConnection();

            OrderModel response;

            try
            {
                // The request is split into its order id and tip for the invoker.
                response = await SetTipsInvoker.SetTipsAsync(request.OrderId, request.Tip, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                cancellationToken.ThrowIfCancellationRequested();
                
                await SetTipsOnErrorAsync(request, e, cancellationToken).ConfigureAwait(false);

                throw;
            }

            // The caller gets the order only after UpdateOrderAsync has completed.
            await SetTipsOnCompletedAsync(request, response, cancellationToken).ConfigureAwait(false);

            return response;
        }
        
        /// <summary>
        /// Private, unlike the rewards hooks, so subclasses cannot change it. Cancellation is
        /// rethrown without logging; any other exception thrown by the handler is logged and
        /// replaces the invoker's exception.
        /// </summary>
        async Task GetTipsConfigOnErrorAsync(Exception exception, CancellationToken cancellationToken = default)
        {
			cancellationToken.ThrowIfCancellationRequested();
			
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
				Logger.LogError(ex, ex.FormatForLog("Failed to get tips configuration.")); 
                ex.Rethrow();
            }
        }
        
		async Task SetTipsOnCompletedAsync(SetTipsRequest request, OrderModel result, CancellationToken cancellationToken = default)
        {
            await UpdateOrderAsync(result)
                .ConfigureAwait(false);
        }
		
        /// <summary>
        /// Follows GetTipsConfigOnErrorAsync, with the order id in the log message; the request is
        /// used only for that message.
        /// </summary>
        async Task SetTipsOnErrorAsync(SetTipsRequest request, Exception exception, CancellationToken cancellationToken = default)
        {
			cancellationToken.ThrowIfCancellationRequested();
			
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
                Logger.LogError(ex, ex.FormatForLog($"Failed to set tips for order id='{request.OrderId}'"));
                ex.Rethrow();
            }
        }
    }
}
