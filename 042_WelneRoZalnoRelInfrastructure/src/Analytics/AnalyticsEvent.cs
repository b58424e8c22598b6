/*
 * A named analytics event whose parameters live in the base class's lazily created Params
 * dictionary.
 */
namespace WelneRo.ZalnoRel.Infrastructure.Analytics
{
    public class AnalyticsEvent : AnalyticsEventBase
    {
        public AnalyticsEvent(string eventName)
        {
            EventName = eventName;
        }

        public string EventName { get; set; }
    }
}
