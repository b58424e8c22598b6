/*
 * Builds an AnalyticsEvent from an event name, such as one from AnalyticsConstants.
 */
namespace WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces
{
    public interface IAnalyticsEventFactory
    {
        AnalyticsEvent BuildEvent(string eventname);
    }
}
