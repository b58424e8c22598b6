/*
 * Holds the string properties and numeric metrics that are handed to TrackEvent; both dictionaries
 * are created once per instance and exposed as mutable.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Analytics.AppInsights
{
    public class AppInsightsEventParams : IAppInsightsEventParams
    {
        public Dictionary<string, string> EventProperties { get; } = new Dictionary<string, string>();

        public Dictionary<string, double> EventMetrics { get; } = new Dictionary<string, double>();

        public void SetProperty(string name, string property)
        {
            // The indexer adds or replaces, so a repeated name overwrites rather than throwing.
            EventProperties[name] = property;
        }
    }
}
