/*
 * Pairs an App Insights event name with the parameters logged alongside it.
 */
namespace WelneRo.Framework.Analytics.AppInsights
{
    public interface IAppInsightsAnalyticsEvent
    {
        string Name { get; }

        IAppInsightsEventParams Parameters { get; }
    }
}
