/*
 * Pairs a Firebase event name with its parameter bundle.
 */
namespace WelneRo.Framework.Analytics.Firebase
{
    public interface IFirebaseAnalyticsEvent
    {
        string Name { get; }

        IFirebaseAnalyticsEventParams Params { get; }
    }
}
