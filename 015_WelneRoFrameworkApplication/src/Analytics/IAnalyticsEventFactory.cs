/*
 * Creates an AnalyticsEvent from an event name string.
 */
namespace WelneRo.Framework.Application.Analytics
{
    public interface IAnalyticsEventFactory
    {
        AnalyticsEvent BuildEvent(string eventname);
    }
}
