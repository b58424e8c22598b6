/*
 * Asks the current activity for the Android 13 post-notifications runtime permission, on behalf of
 * signed-in users who are not guests. It reads the session first, then checks the platform level.
 * It requests the permission only when the permission is not granted and Android does not report
 * that a rationale should be shown. Being async void, it logs its own failures. It returns before
 * the user answers, so the answer arrives through the activity's permission result callback.
 */
using System;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User.Session;
using Microsoft.Extensions.Logging;
using Permission = Android.Content.PM.Permission;

namespace WelneRo.Framework.PushNotifications;

internal sealed class PushNotificationsPermissionRequester
    : Java.Lang.Object, IPushNotificationsPermissionRequester
{
    private readonly IActivityProvider _activityProvider;
    private readonly ISessionService _sessionService;
    private readonly ILogger _logger =
        FrameworkLogging.LoggerFactory.CreateLogger<PushNotificationsPermissionRequester>();

    public PushNotificationsPermissionRequester(
        IActivityProvider activityProvider,
        INotificationFactory notificationFactory,
        ISessionService sessionService)
    {
        if (activityProvider is null)
        {
            throw new ArgumentNullException(nameof(activityProvider));
        }

        if (notificationFactory is null)
        {
            throw new ArgumentNullException(nameof(notificationFactory));
        }

        if (sessionService is null)
        {
            throw new ArgumentNullException(nameof(sessionService));
        }

        _activityProvider = activityProvider;
        _sessionService = sessionService;
    }

    public async void RequestNotificationPermissionIfNeeded()
    {
        try
        {
            var session = await _sessionService.GetSessionAsync();

            if (session is not null && !session.IsGuest)
            {
                // PostNotifications is a runtime permission only from API level 33. Below that,
                // apps may post notifications without asking.
                if ((int)Build.VERSION.SdkInt >= 33)
                {
                    var activity = _activityProvider.GetCurrent();

                    var permission = ContextCompat.CheckSelfPermission(
                        activity,
                        Android.Manifest.Permission.PostNotifications);

                    var shouldShowRationale = ActivityCompat.ShouldShowRequestPermissionRationale(
                        activity,
                        Android.Manifest.Permission.PostNotifications);

                    // ShouldShowRequestPermissionRationale turns true after an earlier denial, and
                    // in that case no request is made here.
                    if (permission != Permission.Granted && !shouldShowRationale)
                    {
                        // The request code is passed back in the activity's result callback to
                        // identify this request.
                        ActivityCompat.RequestPermissions(
                            activity,
                            new[] { Android.Manifest.Permission.PostNotifications },
                            199091);
                    }
                }
            }
            else
            {
                // Reached both for guests and when no session exists.
                _logger.LogTrace("Skiping request notifications permission for guest.");
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "The error ocured on requesting notifications permissions.");
        }
    }
}
