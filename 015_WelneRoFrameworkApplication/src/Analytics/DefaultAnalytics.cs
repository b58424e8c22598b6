/*
 * Default IAnalytics. Tracker returns the composite tracker that RegisterTracker adds to, and
 * EventFactory creates an AnalyticsEventFactory on first access and then reuses it.
 */
namespace WelneRo.Framework.Application.Analytics
{
    public class DefaultAnalytics : IAnalytics
    {
        private CompositeAnalyticsTracker _compositeTracker = new CompositeAnalyticsTracker();
        private IAnalyticsEventFactory _eventFactory;

        public IAnalyticsTracker Tracker => _compositeTracker;
        public IAnalyticsEventFactory EventFactory => _eventFactory ?? (_eventFactory = new AnalyticsEventFactory());

        public void RegisterTracker( IAnalyticsTracker tracker )
        {
            _compositeTracker.RegisterTracker( tracker );
        }
    }
}
