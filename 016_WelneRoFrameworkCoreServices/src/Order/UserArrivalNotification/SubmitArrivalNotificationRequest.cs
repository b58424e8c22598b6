/*
 * Pairs an order identifier with an arrival notification for submission through the platform
 * invoker. Both are checked with Guard.NotNull before being stored. The two get-only properties
 * make the request fixed after construction.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.Order.UserArrivalNotification
{
    public class SubmitArrivalNotificationRequest
    {
        public SubmitArrivalNotificationRequest(string orderId, ArrivalNotification notification)
        {
            Guard.NotNull(orderId, nameof(orderId));
            Guard.NotNull(notification, nameof(notification));

            OrderId = orderId;
            Notification = notification;
        }

        public string OrderId { get; }

        public ArrivalNotification Notification { get; }
    }
}
