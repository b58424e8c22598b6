/*
 * Wraps one Application Insights TelemetryClient built from the given configuration and sends
 * custom events through it. The user id, session id and global property setters all write to that
 * client's shared Context, so values set before LogEvent travel with every event tracked
 * afterwards. LogEvent passes the event name plus the string properties and numeric metrics held
 * by the parameter object.
 */
using System;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;

namespace WelneRo.Framework.Analytics.AppInsights
{
    public sealed class AppInsightsAnalytics : IAppInsightsAnalytics
    {
        private readonly TelemetryClient _telemetryClient;

        public AppInsightsAnalytics(TelemetryConfiguration configuration)
        {
            if (configuration is null)
            {
                throw new ArgumentNullException(nameof(configuration));
            }

            // A null configuration is rejected above, so the client is always built from a real
            // configuration and is never replaced afterwards.
            _telemetryClient = new TelemetryClient(configuration);
        }

        public void SetUserId(string userId)
        {
            _telemetryClient.Context.User.Id = userId;
        }

        public void SetSessionId(string sessionId)
        {
            _telemetryClient.Context.Session.Id = sessionId;
        }

        public void LogEvent(string eventName, IAppInsightsEventParams eventParameters)
        {
            if (eventName is null)
            {
                throw new ArgumentNullException(nameof(eventName));
            }

            if (eventParameters is null)
            {
                throw new ArgumentNullException(nameof(eventParameters));
            }

            // Properties and metrics are both taken from the parameter object.
            _telemetryClient.TrackEvent(eventName, eventParameters.EventProperties, eventParameters.EventMetrics);
        }

        public void SetSuggestedSellTag(string propertyName, string propertyValue)
        {
            // The dictionary indexer overwrites an existing entry, so setting the same name twice
            // keeps the last value for later events.
            _telemetryClient.Context.GlobalProperties[propertyName] = propertyValue;
        }
    }
}
