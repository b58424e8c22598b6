/*
 * Supplies parameter objects for building App Insights events.
 */
namespace WelneRo.Framework.Analytics.AppInsights
{
    public interface IAppInsightsEventParamsFactory
    {
        IAppInsightsEventParams Create();
    }
}
