/*
 * Converts names to lower snake case by lowercasing each run of capitals or underscores.
 */
using System;
using System.Text.RegularExpressions;

namespace WelneRo.Framework.Localization
{
    public static class ResxResourceName
    {
        public static string Format(string name)
        {
            if (name == null)
                throw new ArgumentNullException(nameof(name));
            // A run after the start loses its underscores and gains exactly one, so "foo__Bar"
            // becomes "foo_bar".
            return Regex.Replace(name, "[_A-Z]{1,}", (MatchEvaluator)(match => match.Index > 0 ? "_" + match.Value.TrimStart('_').ToLower() : match.Value.ToLower()));
        }
    }
}
