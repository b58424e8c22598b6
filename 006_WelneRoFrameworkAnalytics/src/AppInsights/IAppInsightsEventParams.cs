/*
 * Event payload split into string properties and double metrics, plus a setter for named string
 * properties.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Analytics.AppInsights
{
    public interface IAppInsightsEventParams
    {
        Dictionary<string, string> EventProperties { get; }

        Dictionary<string, double> EventMetrics { get; }

        void SetProperty(string name, string property);
    }
}
