/*
 * Creates a platform arrival notification of the caller's chosen type from a framework
 * ArrivalNotification, carrying over only its message. The source is read without a null check.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class ArrivalNotificationMapper
    {
        public static TArrivalNotification ToPlatform<TArrivalNotification>(this ArrivalNotification notification)
            where TArrivalNotification : IArrivalNotification, new()
        {
            return new TArrivalNotification
            {
                Message = notification.Message
            };
        }
    }
}
