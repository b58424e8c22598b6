/*
 * Shortens strings longer than the limit to exactly the limit. They end with "...", followed by
 * "}}" when the input ended with it.
 */
using System.Text;

namespace WelneRo.Framework.Analytics.ValueFormatter.Formatters
{
    public class TailTruncationStringFormatter : IAnalyticsValueFormatter<string>
    {
        private int _symbolsLimit;

        public TailTruncationStringFormatter(int symbolsLimit)
        {
            _symbolsLimit = symbolsLimit;
        }

        public string Format(string source)
        {
            // Strings at or under the limit are returned unchanged.
            if (source.Length > _symbolsLimit)
            {
                var containsDoubleCurlyBrackets = IsContainsDoubleCurlyBrackets(source);
                var curlyBracketsCount = containsDoubleCurlyBrackets ? 2 : 0;
                // Example with limit 100: a 120-character string ending in "}}" keeps 100 - 3 - 2
                // = 95 characters, then gets "..." and "}}", for 100 in total. Without the braces
                // it keeps 97 characters plus "...".
                var limit = _symbolsLimit - 3 - curlyBracketsCount;
                var stringBuilder = new StringBuilder(source.Substring(0, limit));
                stringBuilder.Append("...");

                if (containsDoubleCurlyBrackets)
                {
                    stringBuilder.Append("}}");
                }

                return stringBuilder.ToString();
            }

            return source;
        }

        private bool IsContainsDoubleCurlyBrackets(string value)
        {
            return value.EndsWith("}}");
        }
    }
}
