/*
 * Creates named AnalyticsEvent objects and passes each one through SetDefaultValues before
 * returning it.
 */
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;

namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    public class AnalyticsEventFactory : IAnalyticsEventFactory
    {
        public AnalyticsEvent BuildEvent(string eventName)
        {
            // The event starts with no parameters; callers add them afterwards with the
            // AnalyticsEventFactoryExtensions helpers.
            var analyticsEvent = new AnalyticsEvent(eventName);
            SetDefaultValues(analyticsEvent);
            return analyticsEvent;
        }

        private void SetDefaultValues(AnalyticsEventBase analyticsEvent)
        {
        }
    }
}
