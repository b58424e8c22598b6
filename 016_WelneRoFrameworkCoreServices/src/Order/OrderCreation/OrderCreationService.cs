/*
 * Creates an order through a platform invoker and records the outcome. CreateOrderAsync validates
 * the request, checks cancellation and connectivity, then calls the invoker. A null result becomes
 * an OrderException inside the same try block, so it flows through CreateOrderOnErrorAsync like
 * any invoker failure. When HandleErrorAsync throws, the error hook rethrows a DomainException
 * unchanged and wraps anything else in an OrderException. On success the order goes to
 * UpdateOrderAsync, and its pickup time mode and wanted time are then stored in the repository.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderCreation
{
    public class OrderCreationService : OrderServiceBase, IOrderCreationService
    {
        public OrderCreationService(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            IOrderErrorResponseHandler errorHandler,
            IOrderCreationPlatformInvoker platformInvoker,
            ILoggerFactory loggerFactory)
            : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker.NotNull();
        }

        protected IOrderCreationPlatformInvoker PlatformInvoker { get; }

        public virtual async Task<Models.Order> CreateOrderAsync(
            CreateOrderRequest request,
            CancellationToken cancellationToken = default)
        {
            request.NotNull();
            cancellationToken.ThrowIfCancellationRequested();

            ConnectivityService.CheckConnection();

            Models.Order result;
            try
            {
                result = await PlatformInvoker.CallCreateOrderAsync(request, cancellationToken)
                    .ConfigureAwait(false);

                if (result == null)
                {
                    Logger.LogCritical(
                        $"Received an empty basket in request for basket creation for locationId='{request.LocationId}'"
                            .FormatForLog(nameof(CreateOrderAsync)));
                    throw new OrderException(Strings.Exception_CreateOrder_OrderCanNotBeCreated);
                }
            }
            catch (Exception ex)
            {
                // Cancellation during the call replaces the original exception and skips the error
                // hook.
                cancellationToken.ThrowIfCancellationRequested();
                await CreateOrderOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                // If the error hook returns normally, the original exception propagates to the
                // caller, including the OrderException raised for a null result.
                throw;
            }

            await CreateOrderOnCompletedAsync(request, result, cancellationToken).ConfigureAwait(false);

            return result;
        }

        protected virtual async Task CreateOrderOnErrorAsync(
            CreateOrderRequest request,
            Exception exception,
            CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                // If HandleErrorAsync returns without throwing, the caller receives the original
                // exception rethrown by CreateOrderAsync, not a wrapped one.
                await HandleErrorAsync(exception, null, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (DomainException ex)
            {
                Logger.LogError(ex, ex.FormatForLog($"Failed to create order for locationId='{request.LocationId}'",
                    nameof(CreateOrderOnErrorAsync)));
                throw;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, ex.FormatForLog($"Failed to create order for locationId='{request.LocationId}'",
                    nameof(CreateOrderOnErrorAsync)));
                // Any exception that is neither a cancellation nor a DomainException reaches the
                // caller as an OrderException with the network-issue message, keeping the
                // handler's exception as the inner exception.
                throw new OrderException(Strings.Exception_CreateOrder_Failed_NetworkIssue, ex);
            }
        }

        protected virtual async Task CreateOrderOnCompletedAsync(
            CreateOrderRequest request,
            Models.Order result,
            CancellationToken cancellationToken = default)
        {
            // The pickup time is captured from the created order before the order goes to
            // UpdateOrderAsync, and it is stored only after that update completes.
            var userPickupTimeWanted = new UserPickupTimeWanted(result.TimeMode, result.TimeWanted);
            await UpdateOrderAsync(result).ConfigureAwait(false);
            await OrderRepository.SetUserPickupTimeWantedAsync(userPickupTimeWanted).ConfigureAwait(false);
        }
    }
}
