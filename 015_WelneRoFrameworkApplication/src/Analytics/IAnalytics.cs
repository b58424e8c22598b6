/*
 * Pairs an event factory with a tracker, and lets callers register a tracker.
 */
namespace WelneRo.Framework.Application.Analytics
{
    public interface IAnalytics
    {
        IAnalyticsTracker Tracker { get; }

        IAnalyticsEventFactory EventFactory { get; }

        void RegisterTracker(IAnalyticsTracker tracker);
    }
}
