using Firebase.Analytics;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.User;

namespace WelneRo.Mitenex.Droid.Infrastructure.Analytics
{
    /// <summary>
    /// Sends every event to Firebase, attaching the user id only when tracking is allowed.
    /// </summary>
    public class FirebaseAnalyticsTracker : IAnalyticsTracker
    {
        private readonly IUserTrackingService _userTrackingService;

        public FirebaseAnalyticsTracker(IUserTrackingService userTrackingService)
        {
            _userTrackingService = userTrackingService;
        }

        public void TrackEvent(AnalyticsEvent analyticsEvent)
        {
            var firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);

            if (_userTrackingService.GetUserTrackingStatus() && FrameworkLogging.UserId != null)
            {
                firebaseAnalytics.SetUserId(FrameworkLogging.UserId.ToString());
            }
            else
            {
                firebaseAnalytics.SetUserId(null);
            }

            firebaseAnalytics.LogEvent(analyticsEvent.EventName, analyticsEvent.ConvertToAnalyticsParameters());
        }
    }
}
