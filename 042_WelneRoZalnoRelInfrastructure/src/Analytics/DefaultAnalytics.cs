/*
 * Default IAnalytics entry point: an event sent to Tracker reaches every service passed to
 * RegisterTracker through one composite, and the event factory is created on first access and
 * reused afterwards.
 */
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    internal class DefaultAnalytics : IAnalytics
    {
        private CompositeAnalyticsTracker _compositeTracker = new CompositeAnalyticsTracker();
        private IAnalyticsEventFactory _eventFactory;

        public IAnalyticsService Tracker => _compositeTracker;

        public IAnalyticsEventFactory EventFactory => _eventFactory ?? (_eventFactory = new AnalyticsEventFactory());

        public void RegisterTracker(IAnalyticsService tracker)
        {
            _compositeTracker.RegisterTracker(tracker);
        }
    }
}
