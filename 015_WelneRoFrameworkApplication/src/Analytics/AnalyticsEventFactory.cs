/*
 * Builds an AnalyticsEvent with the given name and passes it through SetDefaultValues before
 * returning it; that hook adds no parameters, so the event starts with none.
 */
namespace WelneRo.Framework.Application.Analytics
{
    public class AnalyticsEventFactory : IAnalyticsEventFactory
    {
        public AnalyticsEvent BuildEvent( string eventName )
        {
            var analyticsEvent = new AnalyticsEvent( eventName );

            SetDefaultValues( analyticsEvent );

            return analyticsEvent;
        }

        private void SetDefaultValues( AnalyticsEventBase analyticsEvent )
        {
        }
    }
}
