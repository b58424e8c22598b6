/*
 * Handles a tap on a push notification. It rebuilds the message from the intent extras and starts
 * two background tasks: one marks the message as read, the other removes its id mapping. If this
 * activity is the root of its task, it launches the app's main activity, then finishes. Both tasks
 * log and swallow their own failures, and neither is awaited here.
 */
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.OS;
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.PushNotifications;

[Activity(
    Theme = "@style/FrameworkGeneralLightTheme.SplashScreen",
    LaunchMode = LaunchMode.SingleTask,
    ScreenOrientation = ScreenOrientation.Portrait)]
internal sealed class PushNotificationTapHandlingActivity : Activity
{
    private readonly ILogger<PushNotificationTapHandlingActivity> _logger = FrameworkLogging
        .LoggerFactory.CreateLogger<PushNotificationTapHandlingActivity>();

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        _logger.LogTrace("Start handling tapped push notification.");

        // The id may arrive as a string extra or as a long extra. If the string is missing or
        // empty, the long is used instead: a long of 42 gives "42", and a missing long gives "0".
        var notificationId = Intent.GetStringExtra("PushNotificationId") ?? "";
        notificationId = notificationId == ""
            ? Intent.GetLongExtra("PushNotificationId", 0).ToString()
            : notificationId;

        // Missing string extras become empty strings, and a missing badge or user id becomes 0.
        var message = new PushNotificationMessage(
            notificationId,
            Intent.GetStringExtra("PushNotificationTitle") ?? "",
            Intent.GetStringExtra("PushNotificationSubTitle") ?? "",
            Intent.GetStringExtra("PushNotificationBody") ?? "",
            Intent.GetIntExtra("PushNotificationBadge", 0),
            Intent.GetLongExtra("PushNotificationUserId", 0),
            Intent.GetStringExtra("PushNotificationMarkAsReadUrl") ?? "");

        _logger.LogTrace(
            "Push notification message " +
            "{@PushNotificationMessage} restored from the bundle.",
        message);

        // Neither task is awaited, so either may still be running after Finish below.
        MarkPushNotificationMessageAsReadAsync(message).FireAndForget();
        RemovePushNotificationIdMapAsync(message).FireAndForget();

        // When this activity is not the task root, the app's existing activities sit beneath it,
        // so finishing alone returns the user to them.
        if (!IsTaskRoot)
        {
            _logger.LogTrace("App is running. No actions required to bring the app to front.");
        }
        else
        {
            _logger.LogTrace("App is not running. Launch the main activity.");

            var intent = PackageManager.NotNull().GetLaunchIntentForPackage(PackageName.NotNull());
            // Clears every flag the launch intent carried before starting it.
            intent?.SetFlags(default);

            StartActivity(intent);
        }
        
        // Runs on both branches, so this activity never stays on the back stack.
        Finish();
    }

    private async Task MarkPushNotificationMessageAsReadAsync(PushNotificationMessage message)
    {
        try
        {
            _logger.LogTrace(
                "Attempt to mark push notification message " +
                "{@PushNotificationMessage} as read.",
                message);

            var pushNotificationsService = await PushNotificationsServiceProvider
                .GetServiceAsync().ConfigureAwait(false);

            await pushNotificationsService.MarkNotificationMessageAsReadAsync(message)
                .ConfigureAwait(false);

            _logger.LogInformation(
                "Push notification message " +
                "{@PushNotificationMessage} marked as read successfully.",
                message);
        }
        catch (Exception exception)
        {
            // The exception is logged and not rethrown, so the fire-and-forget task does not end
            // faulted.
            _logger.LogError(
                exception,
                "An error occurred while " +
                "marking push notification message " +
                "{@PushNotificationMessage} as read.",
                message);
        }
    }

    private async Task RemovePushNotificationIdMapAsync(PushNotificationMessage message)
    {
        try
        {
            var mappingStorage = await PushNotificationIdMappingStorageProvider
                .GetStorageAsync().ConfigureAwait(false);

            // Receives the id as rebuilt in OnCreate, so "0" is passed when the intent carried no
            // id extra.
            await mappingStorage.RemoveInt32NotificationId(message.NotificationId)
                .ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            // The failure is logged without rethrowing, matching the mark-as-read task.
            _logger.LogError(
                exception,
                "An error occurred while " +
                "removing push notification id map from the mapping storage.");
        }
    }
}
