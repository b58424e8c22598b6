/*
 * Names an analytics event. Clone builds a new event with the same name and copies each parameter
 * entry into it, so reference-type parameter values end up shared between the original and the
 * copy.
 */
namespace WelneRo.Framework.Application.Analytics
{
    public class AnalyticsEvent : AnalyticsEventBase
    {
        public AnalyticsEvent( string eventName )
        {
            EventName = eventName;
        }

        public string EventName { get; }

        public override AnalyticsEvent Clone()
        {
            var clone = new AnalyticsEvent( EventName );
            foreach ( var param in Params )
            {
                clone.Params[param.Key] = param.Value;
            }

            return clone;
        }
    }
}
