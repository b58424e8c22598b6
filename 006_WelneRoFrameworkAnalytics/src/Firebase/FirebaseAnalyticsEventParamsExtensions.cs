/*
 * Extension methods that write values into a Firebase event parameter set, turning booleans,
 * dates, numbers, lists and dictionaries into entries the set accepts. Every method that takes a
 * key first rejects a null key with ArgumentNullException and a blank key with ArgumentException.
 * It then stores the value, passed through a caller-supplied format function when one is given.
 * The TrySet variants skip the write when a value is missing or a condition is false, and they
 * return whether anything was stored. This lets callers such as event models add optional
 * parameters without their own null checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Analytics.Utils;

namespace WelneRo.Framework.Analytics.Firebase
{
    internal static class FirebaseAnalyticsEventParamsExtensions
    {
        /// <summary>
        /// Stores the flag as the text true or false from FirebaseAnalyticsEventParamValue rather
        /// than as a native boolean.
        /// </summary>
        public static void Set(this IFirebaseAnalyticsEventParams eventParams, string key, bool value)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            eventParams.Set(key, value ? FirebaseAnalyticsEventParamValue.True : FirebaseAnalyticsEventParamValue.False);
        }

        /// <summary>
        /// Unlike the DateTime and double overloads, this one rejects a null string value before
        /// format runs, so format never receives null.
        /// </summary>
        public static void Set(this IFirebaseAnalyticsEventParams eventParams, string key, string value, Func<string, string> format)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            if (format == null)
            {
                throw new ArgumentNullException(nameof(format));
            }

            eventParams.Set(key, format(value));
        }

        /// <summary>
        /// DateTime is a value type, so there is no null check on the value; format alone decides
        /// the stored text.
        /// </summary>
        public static void Set(this IFirebaseAnalyticsEventParams eventParams, string key, DateTime value, Func<DateTime, string> format)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            if (format == null)
            {
                throw new ArgumentNullException(nameof(format));
            }

            eventParams.Set(key, format(value));
        }

        /// <summary>
        /// Uses the same checks as the DateTime overload; the number can never be null here, so
        /// only format is validated.
        /// </summary>
        public static void Set(this IFirebaseAnalyticsEventParams eventParams, string key, double value, Func<double, string> format)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            if (format == null)
            {
                throw new ArgumentNullException(nameof(format));
            }

            eventParams.Set(key, format(value));
        }

        /// <summary>
        /// The value is checked before the condition, so a null or blank value throws even when
        /// condition is false; use TrySetIfAndValueIsNotNullOrWhiteSpace when the value may be
        /// missing.
        /// </summary>
        public static bool TrySetIf(this IFirebaseAnalyticsEventParams eventParams, bool condition, string key, string value, Func<string, string> format = null)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            if (string.IsNullOrWhiteSpace(value))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(value));
            }

            // Returns true only when condition held and the value, formatted if a formatter was
            // given, was stored.
            var isSet = false;
            if (condition)
            {
                eventParams.Set(key, format != null ? format(value) : value);
                isSet = true;
            }

            return isSet;
        }

        public static bool TrySetIfAndValueIsNotNullOrWhiteSpace(this IFirebaseAnalyticsEventParams eventParams, bool condition, string key, string value, Func<string, string> format = null)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            var isSet = false;
            // Here a null or blank value is skipped without an exception, and format is called
            // only on a non-blank value.
            if (condition && !string.IsNullOrWhiteSpace(value))
            {
                eventParams.Set(key, format != null ? format(value) : value);
                isSet = true;
            }

            return isSet;
        }

        /// <summary>
        /// A null value leaves the parameter unset and returns false; otherwise the unwrapped int
        /// is passed to Set without formatting.
        /// </summary>
        public static bool TrySetIfValueIsNotNull(this IFirebaseAnalyticsEventParams eventParams, string key, int? value)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            var isSet = false;
            if (value != null)
            {
                eventParams.Set(key, value.Value);
                isSet = true;
            }

            return isSet;
        }

        public static bool TrySetIfValueIsNotNull(this IFirebaseAnalyticsEventParams eventParams, string key, double? value, Func<double, string> format = null)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            var isSet = false;
            if (value != null)
            {
                // With a formatter, the formatter's text is stored; without one the raw double
                // goes to Set. AddPaymentMethodEventModel passes no formatter, so it stores the
                // amount unformatted.
                if (format != null)
                {
                    eventParams.Set(key, format(value.Value));
                }
                else
                {
                    eventParams.Set(key, value.Value);
                }

                isSet = true;
            }

            return isSet;
        }

        public static bool TrySetIfValueIsNotNullOrEmpty(this IFirebaseAnalyticsEventParams eventParams, string key, IEnumerable<string> value)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            // ToList enumerates the sequence once, so a lazy or single-pass source is not read a
            // second time by Any and the join.
            var items = value?.ToList();

            var isSet = false;
            if (items != null && items.Any())
            {
                // Items go through AnalyticsHelpers.AdjustValueToFitLimits with a limit of 100
                // before joining; for example, items a and b become the single value a,b.
                var adjustedItems = AnalyticsHelpers.AdjustValueToFitLimits(items, 100);

                eventParams.Set(key, string.Join(",", adjustedItems));

                isSet = true;
            }

            return isSet;
        }

        /// <summary>
        /// Takes no key argument: each dictionary entry becomes its own parameter. Its key is the
        /// entry key adjusted by AnalyticsHelpers.AdjustKeyToFitLimits with a limit of 25, and its
        /// value is the entry value as given.
        /// </summary>
        public static bool TrySetIfValueIsNotNullOrEmpty(this IFirebaseAnalyticsEventParams eventParams, IDictionary<string, string> value)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            var isSet = false;
            // A null or empty dictionary writes nothing and returns false.
            if (value?.Any() == true)
            {
                foreach (var item in value)
                {
                    var adjustedKey = AnalyticsHelpers.AdjustKeyToFitLimits(item.Key, 25);

                    eventParams.Set(adjustedKey, item.Value);
                }

                isSet = true;
            }

            return isSet;
        }

        /// <summary>
        /// Each entry's list is written through the list overload under its adjusted key, which
        /// joins the items with commas and skips null or empty lists.
        /// </summary>
        public static bool TrySetIfValueIsNotNullOrEmpty(this IFirebaseAnalyticsEventParams eventParams, IDictionary<string, List<string>> value)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            var isSet = false;
            if (value?.Any() == true)
            {
                foreach (var item in value)
                {
                    var adjustedKey = AnalyticsHelpers.AdjustKeyToFitLimits(item.Key, 25);

                    eventParams.TrySetIfValueIsNotNullOrEmpty(adjustedKey, item.Value);
                }

                // Returns true whenever the dictionary has entries, even if every list was null or
                // empty and nothing was written.
                isSet = true;
            }

            return isSet;
        }

        /// <summary>
        /// Common path for optional text parameters: a null, empty or whitespace value leaves the
        /// key unset and returns false, and there is no condition argument.
        /// </summary>
        public static bool TrySetIfValueIsNotNullOrWhiteSpace(this IFirebaseAnalyticsEventParams eventParams, string key, string value, Func<string, string> format = null)
        {
            if (eventParams == null)
            {
                throw new ArgumentNullException(nameof(eventParams));
            }

            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Value cannot be null or whitespace.", nameof(key));
            }

            var isSet = false;
            if (!string.IsNullOrWhiteSpace(value))
            {
                // format runs only on a non-blank value, so a formatter can assume it receives
                // real text.
                eventParams.Set(key, format != null ? format(value) : value);
                isSet = true;
            }

            return isSet;
        }
    }
}
