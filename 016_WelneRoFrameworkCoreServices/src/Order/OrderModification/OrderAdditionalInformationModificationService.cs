/*
 * Sends a change to an order's special instructions through a platform invoker and keeps the
 * stored order in step with the outcome. After a null check, a cancellation check and a
 * connectivity check, the invoker is called. On success the returned order goes to
 * UpdateOrderAsync. On failure the current order is invalidated and the exception is passed to the
 * shared error handler. The two virtual hooks let subclasses change what follows either outcome.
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

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public class OrderAdditionalInformationModificationService : OrderServiceBase, IOrderAdditionalInformationModificationService
    {
        public OrderAdditionalInformationModificationService(IConnectivityService connectivityService, IOrderRepository orderRepository,
            IOrderErrorResponseHandler errorHandler, IOrderAdditionalInformationModificationInvoker platformInvoker, ILoggerFactory loggerFactory)
            : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker;
        }

        protected IOrderAdditionalInformationModificationInvoker PlatformInvoker { get; }

        public async Task<Models.Order> SetSpecialInstructionsAsync(SetSpecialInstructionsRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull();

            cancellationToken.ThrowIfCancellationRequested();
            ConnectivityService.CheckConnection();
            Models.Order result;
            try
            {
                result = await PlatformInvoker.CallSetSpecialInstructionsAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // If the token was cancelled, the failure surfaces as OperationCanceledException
                // here, and neither invalidation nor error handling runs.
                cancellationToken.ThrowIfCancellationRequested();
                await SetSpecialInstructionsOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                // This is reached only when the error hook returns normally, and it rethrows the
                // invoker's original exception with its stack trace.
                throw;
            }
            await SetSpecialInstructionsOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);
            return result;
        }

        protected virtual async Task SetSpecialInstructionsOnErrorAsync(SetSpecialInstructionsRequest request, Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // Invalidation comes first, so the stored order is discarded even if the handler below
            // throws.
            await InvalidateCurrentOrderAsync().ConfigureAwait(false);

            try
            {
                await HandleErrorAsync(exception, null, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation passes through without a log entry.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure from the handler is logged with the order id and then rethrown
                // in place of the invoker's exception.
                Logger.LogError(ex, ex.FormatForLog($"Failed to set special instructions for order id='{request.OrderId}'"));
                throw;
            }
        }

        protected virtual async Task SetSpecialInstructionsOnCompletedAsync(SetSpecialInstructionsRequest request, Models.Order result,
            CancellationToken cancellationToken = default)
        {
            // On success the order returned by the invoker is stored; the request and token are
            // not used here.
            await UpdateOrderAsync(result).ConfigureAwait(false);
        }
    }
}
