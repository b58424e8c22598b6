/*
 * Copies notification ids and event type from any IMarkNotificationsAsRead into a new instance of
 * the caller-chosen implementing type.
 */
using System;
using WelneRo.Framework.ApiClient.Platform.Api.Models;

namespace WelneRo.Framework.ApiClient.Platform.Api.Mappers
{
    public static class MarkNotificationsAsReadMapper
    {
        public static T ToPlatform<T>(this IMarkNotificationsAsRead mark)
            where T : IMarkNotificationsAsRead, new()
        {
            // Null input fails here, before any property is read.
            if (mark == null) throw new ArgumentNullException(nameof(mark));

            return new T
            {
                UserNotificationIds = mark.UserNotificationIds,
                EventType = mark.EventType,
            };
        }
    }
}
