/*
 * Guarded setters for IKochavaTrackerEvent. Each Try method writes a field only when the value is
 * present and reports whether it did, so callers can skip empty values without their own checks. A
 * null event throws in every method.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.Framework.Analytics.Kochava
{
    internal static class KochavaTrackerEventExtensions
    {
        public static void SetName(this IKochavaTrackerEvent kochavaTrackerEvent, IEnumerable<string> value)
        {
            if (kochavaTrackerEvent == null)
            {
                throw new ArgumentNullException(nameof(kochavaTrackerEvent));
            }

            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            // Joins the names with a comma and no spaces, so ["A","B"] becomes "A,B". An empty
            // sequence sets an empty name.
            kochavaTrackerEvent.SetName(string.Join(",", value));
        }

        public static bool TrySetContentIdIfValueIsNotNullOrWhiteSpace(this IKochavaTrackerEvent kochavaTrackerEvent,
            string value)
        {
            if (kochavaTrackerEvent == null)
            {
                throw new ArgumentNullException(nameof(kochavaTrackerEvent));
            }

            var result = false;
            // A null, empty or whitespace-only value returns false and leaves the event unchanged.
            if (!string.IsNullOrWhiteSpace(value))
            {
                kochavaTrackerEvent.SetContentId(value);
                result = true;
            }

            return result;
        }

        public static bool TrySetNameIfValueIsNotNullOrWhiteSpace(this IKochavaTrackerEvent kochavaTrackerEvent,
            string value)
        {
            if (kochavaTrackerEvent == null)
            {
                throw new ArgumentNullException(nameof(kochavaTrackerEvent));
            }

            var result = false;
            if (!string.IsNullOrWhiteSpace(value))
            {
                kochavaTrackerEvent.SetName(value);
                result = true;
            }

            return result;
        }

        public static bool TrySetQuantityIfValueIsNotNullOrWhiteSpace(this IKochavaTrackerEvent kochavaTrackerEvent,
            double? value)
        {
            if (kochavaTrackerEvent == null)
            {
                throw new ArgumentNullException(nameof(kochavaTrackerEvent));
            }

            var result = false;
            // Only HasValue is checked, so 0.0 is still set and returns true.
            if (value.HasValue)
            {
                kochavaTrackerEvent.SetQuantity(value.Value);
                result = true;
            }

            return result;
        }
    }
}
