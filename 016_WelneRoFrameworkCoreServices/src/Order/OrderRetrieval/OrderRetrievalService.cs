/*
 * Fetches an order's checkout details from a platform invoker, sending suggested-sell headers with
 * the call, and stores the result through UpdateCheckoutOrderAsync. A failure does not invalidate
 * any stored order. The exception goes to the shared error handler, and if that handler returns
 * normally the caller gets null instead of an exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderRetrieval
{
    public class OrderRetrievalService : CheckoutOrderServiceBase, IOrderRetrievalService
    {
        /// <summary>
        /// Builds the headers attached to each checkout fetch.
        /// </summary>
        private readonly ISuggestedSellHeadersBuilder _suggestedSellHeadersBuilder;

        public OrderRetrievalService(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            ICheckoutOrderContainer checkoutOrderContainer,
            IOrderErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory,
            IOrderRetrievalPlatformInvoker platformInvoker,
            ISuggestedSellHeadersBuilder suggestedSellHeadersBuilder
        ) :
            base(connectivityService, orderRepository, checkoutOrderContainer, errorHandler, loggerFactory)
        {
            _suggestedSellHeadersBuilder = suggestedSellHeadersBuilder;
            PlatformInvoker = platformInvoker;
        }

        protected IOrderRetrievalPlatformInvoker PlatformInvoker { get; }

        public async Task<CheckoutOrder> GetOrderCheckoutAsync(string orderId, bool validate, CancellationToken cancellationToken = default)
        {
            // Empty or whitespace ids are rejected before any connectivity check or remote call.
            if (string.IsNullOrWhiteSpace(orderId))
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(orderId));

            cancellationToken.ThrowIfCancellationRequested();
            ConnectivityService.CheckConnection();
            CheckoutOrder order = null;
            try
            {
                // The headers are built afresh on each call and inside the try, so a failure while
                // building them takes the same error path as a failed fetch.
                var suggestedSellHeaders = _suggestedSellHeadersBuilder.Build();
                order = await PlatformInvoker.GetOrderCheckoutAsync(orderId, validate, suggestedSellHeaders, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await OnGetOrderCheckoutErrorAsync(orderId, ex, cancellationToken).ConfigureAwait(false);
                // order is still null here, so an error the handler absorbs yields a null result
                // and UpdateCheckoutOrderAsync is not called.
                return order;
            }

            // This is reached only on success; the fetched order is passed to
            // UpdateCheckoutOrderAsync before it is returned.
            await UpdateCheckoutOrderAsync(order).ConfigureAwait(false);

            return order;
        }

        private async Task OnGetOrderCheckoutErrorAsync(string orderId, Exception exception, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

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
                // Handler failures other than cancellation are logged with the order id and
                // rethrown to the caller.
                Logger.LogError(ex, ex.FormatForLog($"Failed to add retrieve order id='{orderId}'"));
                throw;
            }
        }
    }
}
