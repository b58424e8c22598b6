using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.UserArrivalNotification;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.UserArrivalNotification
{
    public class UserArrivalNotificationInvoker : IUserArrivalNotificationPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public UserArrivalNotificationInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<RecentOrder?> CallSubmitArrivalNotificationAsync(
            SubmitArrivalNotificationRequest request,
                        CancellationToken cancellationToken = default)
        {
            // The notification is forwarded without conversion, and mapping starts only after the
            // awaited call completes, so a failing call surfaces before any mapping.
            var apiResult = await _frameworkClient
                .OrderingService
                .SubmitArrivalNotificationAsync(
                request.OrderId,
                request.Notification,
                cancellationToken).ConfigureAwait(false);
                

            return apiResult.ToDomain();
        }
    }
}
