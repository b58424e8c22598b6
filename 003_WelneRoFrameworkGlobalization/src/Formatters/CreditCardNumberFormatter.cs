using System;
using System.Linq;
using System.Text;

namespace WelneRo.Framework.Globalization.Formatters
{
    /// <summary>
    /// Used for the purpose of formatting the credit card number input. 
    /// It uses a custom <see cref="CreditCardNumberFormat"/> class for selecting the length and the separator of the segment
    /// and the maximum number of the separator per card number
    /// </summary>
    public static class CreditCardNumberFormatter
    {
        /// <summary>
        /// Builds a string variable with <see cref="CreditCardNumberFormat.Separator"/> inserted in the string every
        /// <see cref="CreditCardNumberFormat.SegmentLength"/> segment that has <see cref="CreditCardNumberFormat.SeparatorMaxCount"/> separators
        /// (example for length: [1234 5678 8765 9]). Last segment length can be anythging from 0 to <see cref="CreditCardNumberFormat.SegmentLength"/>.
        /// </summary>
        /// <param name="creditCardNumberInput">string input from user</param>
        /// <param name="format">custom creditcardnumber format</param>
        /// <param name="formattedCreditCardNumber">formatted number for creditCard</param>
        /// <returns>true if the string passed is applied the formatting rules and any part of the string is different than the input, otherwise returns false</returns>
        public static bool TryFormat(string creditCardNumberInput, CreditCardNumberFormat format, out string formattedCreditCardNumber)
        {
            formattedCreditCardNumber = creditCardNumberInput;
            if (string.IsNullOrEmpty(creditCardNumberInput))
            {
                return false;
            }

            //Checks if all the segments of creditCardNumberInput respect the format.
            string[] segments = creditCardNumberInput.Split(format.Separator);
            // Segments are one more than separators, so SeparatorMaxCount 4 allows up to five
            // segments.
            bool IsSeparatorCountCorrect = segments.Length <= format.SeparatorMaxCount + 1;
            //Checks the last segment which can have any length until the secondToLast segment and if all the segments between back to back respect the length
            bool AreLastSegmentsCorrectLength = segments.Last().Length <= format.SegmentLength
                && segments.Reverse().Skip(1).All(t => t.Length == format.SegmentLength);

            // A trailing separator also triggers reformatting, which strips it because the rebuilt
            // string never ends with a separator.
            bool dontEndWithSeparator = creditCardNumberInput.Last() != format.Separator;

            if (!IsSeparatorCountCorrect || !AreLastSegmentsCorrectLength || !dontEndWithSeparator)
            {
                //Makes a new string without the separator and stores a new string that respects the formatting rule.
                string input = creditCardNumberInput.Replace(format.Separator.ToString(), string.Empty);
                var result = new StringBuilder();
                for (int i = 0; i < input.Length; i++)
                {
                    // For Default, "123456789" becomes "1234 5678 9".
                    if (i > 0 && i % format.SegmentLength == 0)
                    {
                        result.Append(format.Separator);
                    }
                    result.Append(input[i]);
                }

                formattedCreditCardNumber = result.ToString();
                return true;

            }
            return false;

        }
    }
}
