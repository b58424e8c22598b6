/*
 * Puts the separator into a typed expiration date where it is missing. Input that already fits the
 * format is handed back untouched. Otherwise all separators are stripped and one is inserted after
 * every SegmentLength characters. The bool result tells whether that rebuild ran, not whether the
 * text changed.
 */
using System.Linq;
using System.Text;

namespace WelneRo.Framework.Globalization.Formatters
{
    public static class CreditCardExpirationDateFormatter
    {
        public static bool TryFormat(string expirationDateInput, CreditCardExpirationDateFormat format, out string formattedExpirationDate)
        {
            // Set first so that every false return hands back the input untouched.
            formattedExpirationDate = expirationDateInput;

            if (string.IsNullOrEmpty(expirationDateInput))
            {
                return false;
            }

            var expirationDateSegments = expirationDateInput.Split(format.Separator);

            var hasValidSegmentCount = expirationDateSegments.Length <= format.SegmentCount;
            var hasValidLastSegmentLength = expirationDateSegments.Last().Length <= format.SegmentLength;
            var hasValidFirstSegmentLength = expirationDateSegments.First() == expirationDateSegments.Last() ||
                                             expirationDateSegments.First().Length == format.SegmentLength;

            // With Default, "12/2" passes all three checks and is returned as is, while "1225"
            // fails the last-segment length check and is rebuilt as "12/25".
            if (hasValidSegmentCount && hasValidLastSegmentLength && hasValidFirstSegmentLength)
            {
                return false;
            }
            
            var expirationDateDigitsString = expirationDateInput.Replace(format.Separator.ToString(), string.Empty);

            var stringBuilder = new StringBuilder();
            // The digit count is not capped: with Default, "12345" becomes "12/34/5".
            for (var i = 0; i < expirationDateDigitsString.Length; i++)
            {
                if (i % format.SegmentLength == 0 && i > 0)
                {
                    stringBuilder.Append(format.Separator);
                }

                stringBuilder.Append(expirationDateDigitsString[i]);
            }

            formattedExpirationDate = stringBuilder.ToString();
            return true;
        }
    }
}
