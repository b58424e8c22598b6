/*
 * Adapter from the framework's analytics interface to the native Firebase SDK. Each call resolves
 * the native instance afresh and forwards its arguments unchanged, converting event parameters to
 * a bundle on the way.
 */
namespace WelneRo.Framework.Analytics.Firebase
{
    /// <summary>
    /// Sends events to the native Firebase SDK, taken for the current activity on each call.
    /// </summary>
    public sealed class FirebaseAnalyticsAdapter : IFirebaseAnalytics
    {
        private readonly IActivityProvider _activityProvider;

        public FirebaseAnalyticsAdapter(IActivityProvider activityProvider)
        {
            _activityProvider = activityProvider;
        }

        private global::Firebase.Analytics.FirebaseAnalytics Native =>
            global::Firebase.Analytics.FirebaseAnalytics.GetInstance(_activityProvider.GetCurrent());

        public void SetUserId(string userId)
        {
            Native.SetUserId(userId);
        }

        public void LogEvent(string eventName, IFirebaseAnalyticsEventParams eventParams)
        {
            // Null parameters stay null through the conditional access, so the event is logged
            // with no bundle. Any other parameter object must return a Bundle from ToNative, or
            // the cast throws.
            Native.LogEvent(eventName, (Android.OS.Bundle)eventParams?.ToNative());
        }

        public void SetUserProperty(string property, string value)
        {
            Native.SetUserProperty(property, value);
        }
    }
}
