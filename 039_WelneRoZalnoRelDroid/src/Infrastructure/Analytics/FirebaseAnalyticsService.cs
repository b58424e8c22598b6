/*
 * Sends analytics events to Firebase Analytics and attaches the logged user's id only when user
 * tracking is allowed.
 */
using Firebase.Analytics;
using WelneRo.Framework.Logging;
using WelneRo.Framework.User;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;
using Android.App;

namespace WelneRo.ZalnoRel.Droid.Infrastructure.Analytics
{
    public class FirebaseAnalyticsService : IAnalyticsService
    {
        private readonly IUserTrackingService _userTrackingService;

        public FirebaseAnalyticsService(IUserTrackingService userTrackingService)
        {
            _userTrackingService = userTrackingService;
        }
        
        public void TrackEvent(AnalyticsEvent analyticsEvent)
        {
            var firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
            // The user id is set on the Firebase instance before every event. A change in tracking
            // consent or login therefore takes effect on the very next event.
            SetUserId(firebaseAnalytics, FrameworkLogging.UserId);
            
            // Parameters are turned into a Bundle by the extension method. Values of unsupported
            // types are dropped there.
            var analyticsParameters = analyticsEvent.ConvertToAnalyticsParameters();
            firebaseAnalytics.LogEvent(analyticsEvent.EventName, analyticsParameters);
        }

        private void SetUserId(FirebaseAnalytics firebaseAnalytics, long? userId)
        {
            var isTrackingAllowed = _userTrackingService.GetUserTrackingStatus();
            
            // When tracking is off or there is no user id, a previously set id is cleared.
            if (isTrackingAllowed && userId != null)
            {
                firebaseAnalytics.SetUserId(userId.ToString());
            }
            else
            {
                firebaseAnalytics.SetUserId(null);
            }
        }
    }
}
