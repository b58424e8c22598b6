/*
 * Receives Firebase Cloud Messaging callbacks on Android and turns them into token updates and
 * local notifications. A new token is wrapped and passed to the push notifications service,
 * obtained from its static provider. An incoming message is converted by
 * PushNotificationMessageFactory and shown only if it has a notification id. To show it, the
 * string id is mapped to an int through the id mapping storage, a tap intent aimed at
 * PushNotificationTapHandlingActivity is built, the factory's channel is ensured and the
 * notification is posted. Both callbacks are async void, so each wraps its work in a try/catch
 * that logs failures, since the caller cannot observe their exceptions.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using Firebase.Messaging;
using FlexiMvvm;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;
using RemoteMessageNotification = Firebase.Messaging.RemoteMessage.Notification;

namespace WelneRo.Framework.PushNotifications;

[Service(Exported = false)]
[IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
public sealed class FrameworkFirebaseMessagingService : FirebaseMessagingService
{
    private readonly ILogger _logger =
        FrameworkLogging.LoggerFactory.CreateLogger<FrameworkFirebaseMessagingService>();

    public override async void OnNewToken(string token)
    {
        base.OnNewToken(token);

        _logger.LogTrace("Received new push notification token {Token}.", token);

        try
        {
            // This awaits until SetServiceProvider has been called on the provider, so a token
            // that arrives before dependency registration waits here instead of failing.
            var service = await PushNotificationsServiceProvider.GetServiceAsync().ConfigureAwait(false);
            var pushNotificationToken = PushNotificationToken.FromFirebaseCloudMessagingToken(token);

            await service.UpdateNotificationTokenIfNeededAsync(pushNotificationToken)
                .ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            _logger.LogError(exception,
                "An error occurred while updating push notification token {Token}.", token);
        }
    }

    public override async void OnMessageReceived(RemoteMessage remoteMessage)
    {
        base.OnMessageReceived(remoteMessage);

        try
        {
            _logger.LogTrace("Received new remote message {@RemoteMessage}.", remoteMessage);

            // Returns null when the message has neither data entries nor a notification part.
            var pushNotificationMessage = PushNotificationMessageFactory.Create(remoteMessage);

            if (pushNotificationMessage is not null)
            {
                // A data message without an "n" entry gets an empty NotificationId and goes to the
                // else branch, so it is logged and not shown.
                if (!string.IsNullOrEmpty(pushNotificationMessage.NotificationId))
                {
                    await SendPushNotificationMessageAsync(pushNotificationMessage)
                        .ConfigureAwait(false);
                }
                else
                {
                    _logger.LogTrace("The push notification message {@PushNotificationMessage} " +
                        "could not be shown because 'NotificationId' is null or empty.",
                        pushNotificationMessage);
                }
            }
            else
            {
                _logger.LogWarning("The push notification message could not be shown because " +
                    "the factory was unable to create it based on incoming remote message {@RemoteMessage}.",
                    remoteMessage);
            }
        }
        catch (Exception exception)
        {
            _logger.LogError(exception,
                "An error occurred while handling received remote message {@RemoteMessage}.",
                remoteMessage);
        }
    }

    private async Task SendPushNotificationMessageAsync(PushNotificationMessage message)
    {
        var notificationManager = NotificationManagerCompat.From(this);
        var pushNotificationIdMappingStorage =
            await PushNotificationIdMappingStorageProvider.GetStorageAsync().ConfigureAwait(false);

        // While its mapping entry exists, the same string id yields the same int. A repeated
        // message with id "42" therefore replaces its earlier notification through Notify instead
        // of adding a second one.
        var int32NotificationId = await pushNotificationIdMappingStorage.GetInt32NotificationIdAsync(message.NotificationId)
            .ConfigureAwait(false);

        // The int id is also used as the PendingIntent request code, which keeps one pending
        // intent per notification.
        var pendingIntent = CreatePushNotificationTapHandlingIntent(int32NotificationId, message);
        var notificationFactory = await NotificationFactoryProvider.GetFactoryAsync().ConfigureAwait(false);

        // Runs before the builder is created, because on Android 8.0 and later a notification
        // posted to a channel that does not exist is not shown.
        var channelId = CreateNotificationChannel(notificationManager, notificationFactory);
        var iconResourceId = notificationFactory.GetNotificationIconResourceId(channelId);

        // BigTextStyle lets a long body expand past one line. It is applied only when the body is
        // non-empty.
        var bigTextStyle = new NotificationCompat.BigTextStyle().BigText(message.Body);
        // Title, subtext and text are set only when non-empty. Fields that are empty are left
        // unset, such as the subtitle of a notification-only message.
        var notificationBuilder = new NotificationCompat.Builder(this, channelId)
            .SetSmallIcon(iconResourceId)
            .SetContentTitleIf(!string.IsNullOrEmpty(message.Title), message.Title)
            .SetSubTextIf(!string.IsNullOrEmpty(message.SubTitle), message.SubTitle)
            .SetContentTextIf(!string.IsNullOrEmpty(message.Body), message.Body)
            .SetStyleIf(!string.IsNullOrEmpty(message.Body), bigTextStyle)
            .SetPriority((int)NotificationPriority.Default)
            .SetContentIntent(pendingIntent)
            .SetAutoCancel(true);

        notificationManager.Notify(int32NotificationId, notificationBuilder.Build());
    }

    private PendingIntent CreatePushNotificationTapHandlingIntent(
        int int32NotificationId,
        PushNotificationMessage message)
    {
        // NewTask is needed because the activity is started from a service context, which has no
        // activity task of its own.
        var intent = new Intent(this, typeof(PushNotificationTapHandlingActivity))
            .AddFlags(ActivityFlags.NewTask)
            .PutExtra("PushNotificationId", message.NotificationId).NotNull()
            .PutExtra("PushNotificationTitle", message.Title).NotNull()
            .PutExtra("PushNotificationSubTitle", message.SubTitle).NotNull()
            .PutExtra("PushNotificationBody", message.Body).NotNull()
            .PutExtra("PushNotificationBadge", message.Badge).NotNull()
            .PutExtra("PushNotificationUserId", message.UserId).NotNull()
            .PutExtra("PushNotificationMarkAsReadUrl", message.MarkAsReadUrl);

        // On Android 12 and later a PendingIntent must state Immutable or Mutable explicitly.
        // UpdateCurrent replaces the extras of an existing pending intent that has the same
        // request code.
        return PendingIntent.GetActivity(
            this,
            int32NotificationId,
            intent,
            PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable
        ).NotNull();
    }

    private static string CreateNotificationChannel(
        NotificationManagerCompat notificationManager,
        INotificationFactory factory)
    {
        if (notificationManager is null)
        {
            throw new ArgumentNullException(nameof(notificationManager));
        }

        if (factory is null)
        {
            throw new ArgumentNullException(nameof(factory));
        }

        var channelId = factory.GetChannelId();

        // NotificationChannel is not available on Android < 8.0 (BuildVersionCodes.O == 26)
        // https://developer.android.com/reference/android/app/NotificationChannel#public-constructors
        if ((int)Build.VERSION.SdkInt >= 26)
        {
            // The channel comes from the supplied factory, and its badge flag is forced off before
            // registration whatever the factory set.
            var notificationChannel = factory.CreateChannel(channelId).NotNull();

            notificationChannel.SetShowBadge(false);

            // Registering a channel id that already exists does not create a duplicate, so this
            // can run for each message.
            notificationManager.CreateNotificationChannel(notificationChannel);
        }

        return channelId;
    }
}
