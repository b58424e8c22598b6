/*
 * Holds the user notification ids and the event type sent to mark those notifications as read. The
 * constructor rejects a missing list or a missing or empty event type before storing them, but the
 * public setters can reassign either value later without any check.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    public sealed class MarkNotificationsAsRead : IMarkNotificationsAsRead
    {
        public MarkNotificationsAsRead(IList<string> userNotificationIds, string eventType)
        {
            // Only a null list is rejected, so an empty list is accepted.
            if (userNotificationIds == null)
            {
                throw new ArgumentNullException(nameof(userNotificationIds));
            }

            if (eventType == null)
            {
                throw new ArgumentNullException(nameof(eventType));
            }

            // Null was already rejected above, so this check only catches the empty string.
            if (string.IsNullOrEmpty(eventType))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(eventType));
            }

            UserNotificationIds = userNotificationIds;
            EventType = eventType;
        }

        public IList<string> UserNotificationIds { get; set; }

        public string EventType { get; set; }
    }
}
