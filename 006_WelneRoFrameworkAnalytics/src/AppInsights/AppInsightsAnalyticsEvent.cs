/*
 * Immutable pairing of an event name with its parameter set; the constructor rejects null for
 * either, so readers of Name and Parameters never see null.
 */
using System;

namespace WelneRo.Framework.Analytics.AppInsights
{
    public class AppInsightsAnalyticsEvent : IAppInsightsAnalyticsEvent
    {
        public AppInsightsAnalyticsEvent(string name, IAppInsightsEventParams parameters)
        {
            Name = name ?? throw new ArgumentNullException(nameof(name));
            Parameters = parameters ?? throw new ArgumentNullException(nameof(parameters));
        }
        public string Name { get; }

        public IAppInsightsEventParams Parameters { get; }
    }
}
