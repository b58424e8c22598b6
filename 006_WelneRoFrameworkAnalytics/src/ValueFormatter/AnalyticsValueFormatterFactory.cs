/*
 * Builds the string formatter chain used by AnalyticsValueFormatter: a single step that cuts
 * strings longer than 100 characters.
 */
using WelneRo.Framework.Analytics.ValueFormatter.Formatters;
using System.Collections.Generic;

namespace WelneRo.Framework.Analytics.ValueFormatter
{
    internal static class AnalyticsValueFormatterFactory
    {
        public static IAnalyticsValueFormatter<string> CreateStringFormatter()
        {
            return new DelegatingAnalyticsValueFormatter<string>(new List<IAnalyticsValueFormatter<string>>
            {
                new TailTruncationStringFormatter(100)
            });
        }
    }
}
