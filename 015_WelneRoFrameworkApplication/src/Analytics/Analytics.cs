/*
 * Holds one process-wide IAnalytics. Current creates a DefaultAnalytics on first read unless
 * SetAnalytics stored one earlier, and SetAnalytics replaces the stored instance whenever it is
 * called.
 */
namespace WelneRo.Framework.Application.Analytics
{
    public class Analytics
    {
        private static IAnalytics _instance = null;
        
        public static IAnalytics Current => _instance ?? ( _instance = new DefaultAnalytics() );

        protected Analytics()
        {
        }

        /// <summary>
        /// Tracker and EventFactory read the static field directly, so they return null until
        /// Current or SetAnalytics has assigned it.
        /// </summary>
        public IAnalyticsTracker Tracker => _instance?.Tracker;
        
        public IAnalyticsEventFactory EventFactory => _instance?.EventFactory;

        public static void SetAnalytics(IAnalytics analytics)
        {
            _instance = analytics;
        }
    }
}
