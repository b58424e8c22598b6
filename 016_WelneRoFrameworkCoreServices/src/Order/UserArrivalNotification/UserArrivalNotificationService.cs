/*
 * Submits a user's arrival notification for an order through a platform invoker and returns the
 * resulting recent order. It checks the request, cancellation and connectivity before calling the
 * invoker. Any failure from the call goes to the base class's HandleErrorAsync. If that handling
 * raises something other than cancellation, it is logged and rethrown. Otherwise the original
 * exception is rethrown, so a failed submission always ends in an exception.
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

namespace WelneRo.Framework.Core.Services.Order.UserArrivalNotification
{
    public class UserArrivalNotificationService : OrderServiceBase, IUserArrivalNotificationService
    {
        public UserArrivalNotificationService(IConnectivityService connectivityService,
                                              IOrderRepository orderRepository,
                                              IOrderErrorResponseHandler errorHandler,
                                              IUserArrivalNotificationPlatformInvoker platformInvoker,
                                              ILoggerFactory loggerFactory) : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker;
        }

        protected IUserArrivalNotificationPlatformInvoker PlatformInvoker { get; }

        public async Task<RecentOrder> SubmitArrivalNotificationAsync(SubmitArrivalNotificationRequest request, CancellationToken cancellationToken = default)
        {
            request.NotNull(nameof(SubmitArrivalNotificationAsync));

            cancellationToken.ThrowIfCancellationRequested();

            // Runs outside the try, so anything it raises skips the error handling below.
            ConnectivityService.CheckConnection();
            try
            {
                var result = await PlatformInvoker.CallSubmitArrivalNotificationAsync(request, cancellationToken).ConfigureAwait(false);

                return result;
            }
            catch (Exception ex)
            {
                // If cancellation was requested while the call was pending, an
                // OperationCanceledException replaces the original error and error handling is
                // skipped.
                cancellationToken.ThrowIfCancellationRequested();
                await SubmitArrivalNotificationOnErrorAsync(request, ex, cancellationToken).ConfigureAwait(false);
                // Reached only when error handling returned normally; the original exception is
                // rethrown with its stack trace intact.
                throw;
            }
        }

        private async Task SubmitArrivalNotificationOnErrorAsync(SubmitArrivalNotificationRequest request, Exception exception, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            try
            {
                await HandleErrorAsync(exception, null, cancellationToken).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation during error handling passes through without being logged.
                throw;
            }
            catch (Exception ex)
            {
                // The log text includes the order id. The exception being logged and rethrown here
                // is the handler's, not the original.
                var upsellException = ex.FormatForLog($"Failed to submit arrival notification for order with id [{request.OrderId}]");
                Logger.LogError(ex, upsellException);
                throw;
            }
        }
    }
}
