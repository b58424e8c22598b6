/*
 * Reads query parameters by key and returns success flags instead of throwing for missing or
 * malformed values. The empty-value and numeric variants build on the plain lookup.
 */
using System;
using System.Collections.Specialized;

namespace WelneRo.Framework.DeepLinks
{
    public static class NameValueCollectionExtensions
    {
        public static bool TryGetValue(this NameValueCollection collection, string key, out string value)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection));
            }

            // For a key repeated in the query, the indexer joins the values with commas, for
            // example "a,b".
            value = collection[key];

            // The indexer returns null for a missing key, so null means absent, while an empty
            // value still counts as found.
            return value != null;
        }

        public static bool TryGetNotEmptyValue(this NameValueCollection collection, string key, out string value)
        {
            // A key given with an empty value counts as missing.
            return collection.TryGetValue(key, out value)
                   && !string.IsNullOrEmpty(value);
        }

        public static bool TryGetLongValue(this NameValueCollection collection, string key, out long value)
        {
            if (collection == null)
            {
                throw new ArgumentNullException(nameof(collection));
            }

            value = default;

            // With id=12 this returns true and 12. With id=abc or no id key it returns false and
            // 0, because long.TryParse also sets value to zero on failure.
            return collection.TryGetValue(key, out var stringValue)
                   && long.TryParse(stringValue, out value);
        }
    }
}
