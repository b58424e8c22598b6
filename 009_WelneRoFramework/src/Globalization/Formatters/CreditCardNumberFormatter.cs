/*
 * Regroups typed card-number text into fixed-length segments. It returns false and leaves the text
 * unchanged when the input is empty or already well formed. Otherwise it strips every separator
 * and inserts one before each new segment.
 */
using System.Linq;
using System.Text;

namespace WelneRo.Framework.Globalization.Formatters;

public static class CreditCardNumberFormatter
{
    public static bool TryFormat(
        string creditCardNumberInput,
        CreditCardNumberFormat format,
        out string formattedCreditCardNumber)
    {
        formattedCreditCardNumber = creditCardNumberInput;

        if (string.IsNullOrEmpty(creditCardNumberInput))
        {
            return false;
        }

        var creditCardNumberSegments =
            creditCardNumberInput.Split(format.Separator);
        // With SeparatorMaxCount 4, up to 5 segments are acceptable.
        var hasValidSeparatorsCount = creditCardNumberSegments.Length <= format.SeparatorMaxCount + 1;

        // Every segment before the last must be exactly full, and the last may be shorter: "1234
        // 56" passes, "123 456" does not.
        var hasValidLastSegment =
            creditCardNumberSegments.Last().Length <= format.SegmentLength
            && creditCardNumberSegments.Reverse().Skip(1).All(x => x.Length == format.SegmentLength);

        var doesNotEndWithSeparator = creditCardNumberInput.Last() != format.Separator;
        // Already well-formed text is left alone and reported as unchanged; "123456" fails the
        // segment check and becomes "1234 56", and "1234 " ends with a separator and becomes
        // "1234".
        if (hasValidSeparatorsCount && hasValidLastSegment && doesNotEndWithSeparator)
        {
            return false;
        }

        var creditCardNumber =
            creditCardNumberInput.Replace(format.Separator.ToString(), string.Empty);

        var stringBuilder = new StringBuilder();
        for (var i = 0; i < creditCardNumber.Length; i++)
        {
            // A separator is inserted before index 4, 8, 12 and so on; no cap applies here, so 24
            // characters would get 5 separators.
            if (i % format.SegmentLength == 0 && i > 0)
            {
                stringBuilder.Append(format.Separator);
            }

            stringBuilder.Append(creditCardNumber[i]);
        }

        formattedCreditCardNumber = stringBuilder.ToString();

        return true;
    }
}
