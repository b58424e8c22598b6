/*
 * Exposes an analytics tracker and an event factory, plus a method for registering the tracker.
 */
namespace WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces
{
    public interface IAnalytics
    {
        IAnalyticsService Tracker {get;}
        IAnalyticsEventFactory EventFactory { get; }
        void RegisterTracker(IAnalyticsService tracker);

    }
}
