/*
 * App Insights sink contract: it sets user and session ids, logs named events with parameters, and
 * sets suggested-sell tag properties.
 */
namespace WelneRo.Framework.Analytics.AppInsights
{
    public interface IAppInsightsAnalytics
    {
        void SetUserId(string userId);

        void SetSessionId(string sessionId);

        void LogEvent(string eventName, IAppInsightsEventParams appInsightsEventParams);

        void SetSuggestedSellTag(string propertyName, string propertyValue);
    }
}
