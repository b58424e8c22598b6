/*
 * Supplies Firebase parameter objects for building each event.
 */
namespace WelneRo.Framework.Analytics.Firebase
{
    public interface IFirebaseAnalyticsEventParamsFactory
    {
        IFirebaseAnalyticsEventParams Create();
    }
}
