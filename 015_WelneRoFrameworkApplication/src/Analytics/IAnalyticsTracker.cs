/*
 * Accepts a built AnalyticsEvent to be recorded by the implementing tracker.
 */
namespace WelneRo.Framework.Application.Analytics
{
    public interface IAnalyticsTracker
    {
        void TrackEvent(AnalyticsEvent analyticsEvent);
    }
}
