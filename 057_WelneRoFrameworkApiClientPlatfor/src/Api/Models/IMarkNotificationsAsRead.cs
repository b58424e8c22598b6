/*
 * Mutable request listing user notification ids to mark as read, with an optional event type.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.ApiClient.Platform.Api.Models
{
    public interface IMarkNotificationsAsRead
    {
        IList<string> UserNotificationIds { get; set; }

        string? EventType { get; set; }
    }
}
