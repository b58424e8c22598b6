/*
 * Firebase sink contract: it sets the user id and user properties and logs named events.
 */
namespace WelneRo.Framework.Analytics.Firebase
{
    public interface IFirebaseAnalytics
    {
        void SetUserId(string userId);

        void LogEvent(string eventName, IFirebaseAnalyticsEventParams eventParams);

        void SetUserProperty(string property, string value);
    }
}
