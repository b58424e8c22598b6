/*
 * Supplies the analytics session id and a conditional session update that returns a bool.
 */
namespace WelneRo.Framework.Analytics.Session
{
    public interface IAnalyticsSessionProvider
    {
        string GetSessionId();

        bool UpdateSessionIfNeeded();
    }
}
