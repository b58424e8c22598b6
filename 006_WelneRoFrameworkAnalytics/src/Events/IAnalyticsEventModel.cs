/*
 * An analytics event model that converts itself into an event for each of three sinks: Firebase,
 * Kochava and App Insights. Each conversion is async and receives the analytics context along with
 * a sink-specific factory for building its payload.
 */
using System.Threading.Tasks;
using WelneRo.Framework.Analytics.AppInsights;
using WelneRo.Framework.Analytics.Firebase;
using WelneRo.Framework.Analytics.Kochava;

namespace WelneRo.Framework.Analytics.Events
{
    public interface IAnalyticsEventModel
    {
        Task<IFirebaseAnalyticsEvent> ToFirebaseAnalyticsEventAsync(IAnalyticsContext context,
            IFirebaseAnalyticsEventParamsFactory eventParamsFactory);

        Task<IKochavaTrackerEvent> ToKochavaTrackerEventAsync(IAnalyticsContext context, IKochavaTrackerEventFactory eventFactory);

        Task<IAppInsightsAnalyticsEvent> ToAppInsightsEventAsync(IAnalyticsContext context,
            IAppInsightsEventParamsFactory eventParamsFactory);
    }
}
