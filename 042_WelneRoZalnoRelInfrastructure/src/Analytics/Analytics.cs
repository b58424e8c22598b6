/*
 * Holds one process-wide IAnalytics. Current creates a DefaultAnalytics on first read unless
 * SetAnalytics has stored one first. The instance properties Tracker and EventFactory read the
 * same field, so they return null until one of those two things has happened.
 */
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    // Wrapper class for IAnalytics. Makes logging easier. 
    public class Analytics
    {
        static IAnalytics _instance;
    
        public static IAnalytics Current => _instance ??= new DefaultAnalytics();
        public IAnalyticsService Tracker => _instance?.Tracker;
        public IAnalyticsEventFactory EventFactory => _instance?.EventFactory;

        public static void SetAnalytics(IAnalytics analytics)
        {
            _instance = analytics;
        }
    }

}
