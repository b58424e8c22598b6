/*
 * Contract for recording a single AnalyticsEvent that has already been built.
 */
namespace WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces
{
    public interface IAnalyticsService
    {
        void TrackEvent(AnalyticsEvent analyticsEvent);
    }
}
