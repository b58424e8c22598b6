/*
 * Fetches upsell items for an order from the platform invoker and attaches headers from the
 * suggested-sell header builder to each call. Failures follow the pattern of the other order
 * services: a cancelled token wins; otherwise the base HandleErrorAsync runs, and any exception it
 * produces is logged with the order id and propagated. If the handler returns normally, the
 * original exception is rethrown. The result is returned directly and, unlike in the transfer
 * service, is not passed to UpdateOrderAsync.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.Framework.SuggestedSell;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderUpsell
{
    public class OrderUpsellService :
        CheckoutOrderServiceBase,
        IOrderUpsellService
    {
        private readonly ISuggestedSellHeadersBuilder _suggestedSellHeadersBuilder;

        public OrderUpsellService(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            ICheckoutOrderContainer checkoutOrderContainer,
            IOrderErrorResponseHandler errorHandler, IOrderUpsellPlatformInvoker platformInvoker,
            ILoggerFactory loggerFactory,
            ISuggestedSellHeadersBuilder suggestedSellHeadersBuilder
        ) : base(connectivityService, orderRepository, checkoutOrderContainer, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker;
            SuggestedSellHeadersBuilder = suggestedSellHeadersBuilder;
        }

        protected IOrderUpsellPlatformInvoker PlatformInvoker { get; }

        protected ISuggestedSellHeadersBuilder SuggestedSellHeadersBuilder { get; }

        public async Task<IReadOnlyCollection<UpsellItem>> GetUpsellsAsync(
            GetUpsellsRequest request,
            CancellationToken cancellationToken = default(CancellationToken)
        )
        {
            cancellationToken.ThrowIfCancellationRequested();
            ConnectivityService.CheckConnection();

            try
            {
                // Headers are built for each call and inside the try, so a failure in the builder
                // goes through the same error handling as a failed request.
                var suggestedSellHeaders = SuggestedSellHeadersBuilder.Build();

                return await PlatformInvoker
                    .CallGetUpsellsAsync(request, suggestedSellHeaders, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                cancellationToken.ThrowIfCancellationRequested();
                await GetUpsellsOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                // Reached only when the error method returns normally; the bare throw rethrows the
                // original exception.
                throw;
            }
        }

        protected virtual async Task GetUpsellsOnErrorAsync(
            GetUpsellsRequest request,
            Exception exception,
            CancellationToken cancellationToken = default(CancellationToken)
        )
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                // Unlike the transfer service, there is no separate DomainException branch; every
                // exception other than a cancellation is logged once, with OrderId as a structured
                // parameter, and passed on.
                await HandleErrorAsync(exception, cancellationToken: cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException oex)
            {
                oex.Rethrow();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, ex.FormatForLog(
                    "Failed to get upsells for order {OrderId}",
                    nameof(GetUpsellsOnErrorAsync)),
                    request.OrderId);
                ex.Rethrow();
            }
        }
    }
}
