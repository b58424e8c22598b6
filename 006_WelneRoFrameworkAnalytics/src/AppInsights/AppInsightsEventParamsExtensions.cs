/*
 * Adds typed setters to IAppInsightsEventParams that turn bools, strings, dates, numbers, string
 * lists and dictionaries into string properties through SetProperty. Each overload that takes a
 * key rejects a null, empty or whitespace key with an exception before anything else happens. The
 * Set methods always write once their arguments pass the checks. The TrySet methods write only
 * when the value is present or the condition holds, and they return whether they wrote. Most
 * string paths send the final text through
 * AnalyticsValueFormatter.Instance.FormatStringIfRequired. The bool, DateTime, double, int and
 * JSON paths pass their text to SetProperty unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WelneRo.Framework.Analytics.Utils;
using WelneRo.Framework.Analytics.ValueFormatter;

namespace WelneRo.Framework.Analytics.AppInsights
{
    internal static class AppInsightsEventParamsExtensions
    {
        /// <summary>
        /// Writes the shared lowercase constants, so true is sent as "true" and not as
        /// bool.ToString's "True".
        /// </summary>
        public static void Set(this IAppInsightsEventParams eventParams, string key, bool value)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));

            var stringValue = value ? AppInsightsEventParamValue.True : AppInsightsEventParamValue.False;
            eventParams.SetProperty(key, stringValue);
        }

        /// <summary>
        /// The caller's format runs first, and its output, not the raw value, goes through the
        /// formatter. A null value throws even if format could have handled it.
        /// </summary>
        public static void Set(this IAppInsightsEventParams eventParams, string key, string value, Func<string, string> format)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            if (value == null) throw new ArgumentNullException(nameof(value));
            if (format == null) throw new ArgumentNullException(nameof(format));

            var matchString = AnalyticsValueFormatter.Instance.FormatStringIfRequired(format(value));
            eventParams.SetProperty(key, matchString);
        }

        /// <summary>
        /// The date is written exactly as format renders it, with no formatter pass and no default
        /// pattern, so a format is required.
        /// </summary>
        public static void Set(this IAppInsightsEventParams eventParams, string key, DateTime value, Func<DateTime, string> format)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            if (format == null) throw new ArgumentNullException(nameof(format));

            eventParams.SetProperty(key, format(value));
        }

        /// <summary>
        /// Like the DateTime overload, the number is written only as the caller's format renders
        /// it.
        /// </summary>
        public static void Set(this IAppInsightsEventParams eventParams, string key, double value, Func<double, string> format)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            if (format == null) throw new ArgumentNullException(nameof(format));

            eventParams.SetProperty(key, format(value));
        }

        /// <summary>
        /// All arguments are validated before condition is read, so a whitespace value throws even
        /// when condition is false and nothing would be written. Returns true only when the
        /// property was set.
        /// </summary>
        public static bool TrySetIf(this IAppInsightsEventParams eventParams, bool condition, string key, string value,
            Func<string, string> format = null)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            if (value == null) throw new ArgumentNullException(nameof(value));
            if (String.IsNullOrWhiteSpace(value)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(value));

            var valueIsSet = false;

            if (condition)
            {
                var matchValue = AnalyticsValueFormatter.Instance.FormatStringIfRequired(format != null ? format(value) : value);
                eventParams.SetProperty(key, matchValue);
                valueIsSet = true;
            }

            return valueIsSet;
        }

        /// <summary>
        /// A null value leaves the params untouched and returns false; otherwise the int is written
        /// with its plain ToString.
        /// </summary>
        public static bool TrySetIfValueIsNotNull(this IAppInsightsEventParams eventParams, string key, int? value)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));

            var valueIsSet = false;

            if (value.HasValue)
            {
                eventParams.SetProperty(key, value.Value.ToString());
                valueIsSet = true;
            }

            return valueIsSet;
        }

        public static bool TrySetIfValueIsNotNull(this IAppInsightsEventParams eventParams, string key, double? value,
            Func<double, string> format = null)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));

            var valueIsSet = false;

            if (value.HasValue)
            {
                // Without a format, the invariant culture is used, so 12.5 is sent as "12.5" on
                // every device.
                eventParams.SetProperty(key, format != null ? format(value.Value) : value.Value.ToString(CultureInfo.InvariantCulture));
                valueIsSet = true;
            }

            return valueIsSet;
        }

        /// <summary>
        /// A null or empty sequence writes nothing and returns false. Otherwise the items are
        /// passed with a limit of 100 to AdjustValueToFitLimits and the result is joined with
        /// commas before the formatter pass; if the helper keeps ["a","b"], the text is "a,b".
        /// </summary>
        public static bool TrySetIfValueIsNotNullOrEmpty(this IAppInsightsEventParams eventParams, string key, IEnumerable<string> value)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));

            // ToList enumerates the input once, so the Any check and the helper see the same
            // items.
            var valuesList = value?.ToList();
            var valueIsSet = false;

            if (valuesList != null && valuesList.Any())
            {
                var limitedValuesList = AnalyticsHelpers.AdjustValueToFitLimits(valuesList, 100);
                var matchValue = AnalyticsValueFormatter.Instance.FormatStringIfRequired(String.Join(",", limitedValuesList));
                eventParams.SetProperty(key, matchValue);
                valueIsSet = true;
            }

            return valueIsSet;
        }

        /// <summary>
        /// Each key goes to AdjustKeyToFitLimits with a limit of 25 and each value goes to the
        /// formatter. Keys here get no null or whitespace check of their own. Returns true for any
        /// non-empty dictionary and false for null or empty.
        /// </summary>
        public static bool TrySetIfValueIsNotNullOrEmpty(this IAppInsightsEventParams eventParams, IDictionary<string, string> value)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));

            var valueIsSet = false;

            if (value?.Any() == true)
            {
                foreach (var valueItem in value)
                {
                    var limitedKey = AnalyticsHelpers.AdjustKeyToFitLimits(valueItem.Key, 25);
                    var matchValue = AnalyticsValueFormatter.Instance.FormatStringIfRequired(valueItem.Value);
                    eventParams.SetProperty(limitedKey, matchValue);
                }

                valueIsSet = true;
            }

            return valueIsSet;
        }

        /// <summary>
        /// Each list is written through the list overload under its shortened key; that overload
        /// validates the key and skips null or empty lists. This method still returns true whenever
        /// the dictionary has entries, even if no list was written.
        /// </summary>
        public static bool TrySetIfValueIsNotNullOrEmpty(this IAppInsightsEventParams eventParams, IDictionary<string, List<string>> value)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));

            var valueIsSet = false;

            if (value?.Any() == true)
            {
                foreach (var valueItem in value)
                {
                    var limitedKey = AnalyticsHelpers.AdjustKeyToFitLimits(valueItem.Key, 25);
                    eventParams.TrySetIfValueIsNotNullOrEmpty(limitedKey, valueItem.Value);
                }

                valueIsSet = true;
            }

            return valueIsSet;
        }

        /// <summary>
        /// Null, empty and whitespace-only values write nothing and return false; the optional
        /// format runs before the formatter pass.
        /// </summary>
        public static bool TrySetIfValueIsNotNullOrWhiteSpace(this IAppInsightsEventParams eventParams, string key, string value,
            Func<string, string> format = null)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));

            var valueIsSet = false;

            if (String.IsNullOrWhiteSpace(value) == false)
            {
                var matchValue = AnalyticsValueFormatter.Instance.FormatStringIfRequired(format != null ? format(value) : value);
                eventParams.SetProperty(key, matchValue);
                valueIsSet = true;
            }

            return valueIsSet;
        }

        /// <summary>
        /// Uses the same presence check as the method above, but the text skips
        /// FormatStringIfRequired, so JSON reaches SetProperty exactly as given or as format
        /// returns it.
        /// </summary>
        public static bool TrySetIfJsonValueIsNotNullOrWhiteSpace(this IAppInsightsEventParams eventParams, string key, string value,
            Func<string, string> format = null)
        {
            if (eventParams == null) throw new ArgumentNullException(nameof(eventParams));
            if (key == null) throw new ArgumentNullException(nameof(key));
            if (String.IsNullOrWhiteSpace(key)) throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));

            var valueIsSet = false;

            if (String.IsNullOrWhiteSpace(value) == false)
            {
                eventParams.SetProperty(key, format != null ? format(value) : value);
                valueIsSet = true;
            }

            return valueIsSet;
        }
    }
}
