/*
 * Reads typed values out of a string-to-string dictionary, such as a push message's data payload,
 * and falls back to a default the caller supplies. The int and long getters go through private Try
 * helpers. A helper succeeds only when the key is present and its text parses. A missing key and
 * unparseable text, e.g. "badge" mapped to "abc", both give the default.
 */
using System.Collections.Generic;
using FlexiMvvm;
using System.Diagnostics.CodeAnalysis;

namespace WelneRo.Framework.PushNotifications;

internal static class DictionaryExtensions
{
    internal static int GetIntValueOrDefault(
        this IDictionary<string, string> dictionary,
        string key,
        int defaultValue)
    {
        return dictionary.TryGetIntValue(key, out var value) ? value : defaultValue;
    }

    internal static long GetLongValueOrDefault(
        this IDictionary<string, string> dictionary,
        string key,
        long defaultValue)
    {
        return dictionary.TryGetLongValue(key, out var value) ? value : defaultValue;
    }

    internal static string GetStringValueOrDefault(
        this IDictionary<string, string> dictionary,
        [AllowNull] string key,
        [AllowNull] string defaultValue)
    {
        // A present key returns its value run through SelfOrEmpty. Only an absent key returns
        // defaultValue.
        return dictionary.TryGetValue(key, out var value) ? value.SelfOrEmpty() : defaultValue;
    }

    private static bool TryGetIntValue(
        this IDictionary<string, string> dictionary,
        string key,
        out int value)
    {
        // An out parameter must be set on every path, including the one where TryGetValue fails
        // and the parse is skipped by the short-circuit.
        value = default;

        return dictionary.TryGetValue(key, out var stringValue) &&
            int.TryParse(stringValue, out value);
    }

    private static bool TryGetLongValue(
        this IDictionary<string, string> dictionary,
        string key,
        out long value)
    {
        value = default;

        return dictionary.TryGetValue(key, out var stringValue) &&
            long.TryParse(stringValue, out value);
    }
}
