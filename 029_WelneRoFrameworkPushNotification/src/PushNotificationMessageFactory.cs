/*
 * Converts a Firebase RemoteMessage into a PushNotificationMessage. A message whose data
 * dictionary has entries is built from that data, even if it also carries a notification part.
 * Otherwise the notification part's title and body are used. A message with neither gives null.
 * Data messages that look malformed are logged but still returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Firebase.Messaging;
using FlexiMvvm;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.PushNotifications;

internal static class PushNotificationMessageFactory
{
    private static readonly ILogger Logger =
        FrameworkLogging.LoggerFactory.CreateLogger(typeof(PushNotificationMessageFactory));

    internal static PushNotificationMessage? Create(RemoteMessage remoteMessage)
    {
        if (remoteMessage is null)
        {
            throw new ArgumentNullException(nameof(remoteMessage));
        }

        PushNotificationMessage? factory = null;

        var remoteMessageData = remoteMessage.Data;
        var remoteMessageNotification = remoteMessage.GetNotification();

        if (remoteMessageData is not null && remoteMessageData.Any())
        {
            factory = CreateFromDataMessage(remoteMessage.Data);
        }
        else if (remoteMessageNotification is not null)
        {
            factory = CreateFromNotificationMessage(remoteMessageNotification);
        }

        return factory;
    }

    private static PushNotificationMessage CreateFromDataMessage(
        IDictionary<string, string> data)
    {
        // Missing or unparseable entries fall back to empty strings and zeros. For example, data
        // {"n":"7","badge":"x"} gives id "7", badge 0 and user 0.
        var pushNotificationMessage = new PushNotificationMessage(
            data.GetStringValueOrDefault("n", ""),
            data.GetStringValueOrDefault("title", ""),
            data.GetStringValueOrDefault("subtitle", ""),
            data.GetStringValueOrDefault("payload", ""),
            data.GetIntValueOrDefault("badge", 0),
            data.GetLongValueOrDefault("u", 0),
            data.GetStringValueOrDefault("ems_open", "")!
        );

        if (pushNotificationMessage.IsMalformed())
        {
            Logger.LogWarning(
                "The push notification message {@PushNotificationMessage} looks malformed. " +
                "Remote message data is {@RemoteMessageData}.", pushNotificationMessage, data
            );
        }

        return pushNotificationMessage;
    }

    private static PushNotificationMessage CreateFromNotificationMessage(
        RemoteMessage.Notification notification)
    {
        // Notification-only messages carry no id, so a new GUID is generated. Each such message
        // therefore gets a fresh int id from the mapping storage and is shown as a separate
        // notification.
        var pushNotificationMessage = new PushNotificationMessage(
            Guid.NewGuid().ToString(),
            notification.Title.SelfOrEmpty(),
            "",
            notification.Body.SelfOrEmpty(),
            0,
            0L,
            ""
        );

        return pushNotificationMessage;
    }
}
