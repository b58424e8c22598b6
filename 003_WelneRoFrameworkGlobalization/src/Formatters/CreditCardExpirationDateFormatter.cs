using System;
using System.Linq;
using System.Text;

namespace WelneRo.Framework.Globalization.Formatters
{

    /// <summary>
    /// Used for the purpose of formatting the credit card expired date input. 
    /// It uses a custom <see cref="CreditCardExpirationDateFormat"/> class for selecting the length and the separator of the segment
    /// </summary>
    public static class CreditCardExpirationDateFormatter
    {
        /// <summary>
        /// Builds a string variable with <see cref="CreditCardExpirationDateFormat.Separator"/> inserted in the string every
        /// <see cref="CreditCardExpirationDateFormat.SegmentLength"/> segment.
        /// Last segment length can be anythging from 0 to <see cref="CreditCardExpirationDateFormat.SegmentLength"/>.
        /// </summary>
        /// <param name="expirationDateInput">string input from user</param>
        /// <param name="format">custom expirationdate format</param>
        /// <param name="formattedExpirationDate">formatted date for expirationDate</param>
        /// <returns>true if the string passed is applied the formatting rules and any part of the string is different than the input, otherwise returns false</returns>
        public static bool TryFormat(string expirationDateInput, CreditCardExpirationDateFormat format, out string formattedExpirationDate)
        {
            formattedExpirationDate = expirationDateInput;
            if (string.IsNullOrEmpty(expirationDateInput))
            {
                return false;
            }

            //Checks if all the segments of expirationDateInput respect the format.
            string[] segments = expirationDateInput.Split(format.Separator);
            // Splitting on the separator gives one more segment than there are separators, so
            // SegmentCount 2 allows only one '/'.
            bool IsSegmentCountCorrect = segments.Length <= format.SegmentCount;
            bool IsLastSegmentCorrectLength = segments.Last().Length <= format.SegmentLength;
            // With one segment, First and Last are the same string, so there is no separator to
            // check; otherwise the first segment must be full length, e.g. "1/25" is rejected.
            bool AreMiddleSegmentsCorrectLength = segments.First() == segments.Last() || segments.First().Length == format.SegmentLength;
            if (!IsSegmentCountCorrect || !IsLastSegmentCorrectLength || !AreMiddleSegmentsCorrectLength)
            {
                //Makes a new string without the separator and stores a new string that respects the formatting rule.
                string input = expirationDateInput.Replace(format.Separator.ToString(), string.Empty);
                var result = new StringBuilder();
                for (int i = 0; i < input.Length; i++)
                {
                    // A separator goes before every SegmentLength-th character, never at the start
                    // and never trailing, e.g. "12255" becomes "12/25/5" because length is not
                    // capped here.
                    if (i > 0 && i % format.SegmentLength == 0)
                    {
                        result.Append(format.Separator);
                    }
                    result.Append(input[i]);
                }

                formattedExpirationDate = result.ToString();
                // True only means the input was rebuilt, which can still match the input when it
                // was already valid.
                return true;

            }
            return false;
        }
    }
}
