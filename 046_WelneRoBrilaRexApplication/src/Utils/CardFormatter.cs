/*
 * Formats card numbers for display, either masked to the last four digits or regrouped into
 * separator-delimited segments while being typed.
 */
using System.Linq;
using System.Text;

namespace WelneRo.BrilaRex.Application.Utils
{
    public class CardFormatter
    {
        public const int SecureCardNumberLength = 4;

        /// <summary>
        /// Keeps the last SecureCardNumberLength characters behind four bullet characters. For
        /// example, 1234567812345678 gives •••• 5678; input of four or fewer characters is shown in
        /// full after the bullets.
        /// </summary>
        public static string SecureCardNumberFormat(string cardNumber)
        {
            string secureNumberFormat = cardNumber;

            if (cardNumber.Length > SecureCardNumberLength)
            {
                secureNumberFormat = cardNumber.Substring(cardNumber.Length - SecureCardNumberLength);
            }

            return $"\u2022\u2022\u2022\u2022 {secureNumberFormat}";
        }

        /// <summary>
        /// Returns true only when it rewrote the input, with the new text in formattedCardNumber;
        /// otherwise the output equals the input. With separator space, max count 3 and segment
        /// length 4, 12345 becomes 1234 5 (true), while 1234 5 is already valid (false).
        /// </summary>
        public static bool ShouldFormatCardNumber(string cardNumber, char separator, int separatorMaxCount, int segmentLength, out string formattedCardNumber)
        {
            formattedCardNumber = cardNumber;

            if (string.IsNullOrEmpty(cardNumber))
            {
                return false;
            }

            string[] segments = cardNumber.Split(separator);
            bool validSegments = segments.Length <= separatorMaxCount + 1;
            // Valid means every segment except the last has exactly segmentLength characters and
            // the last has at most that many.
            bool secondTillLastSegments = segments[^1].Length <= segmentLength &&
                   segments.Reverse().Skip(1).All(x => x.Length == segmentLength);
            // A trailing separator forces a rewrite, so 1234 followed by a space becomes 1234.
            bool lastCharValid = cardNumber.Last() != separator;

            if (!validSegments || !secondTillLastSegments || !lastCharValid)
            {
                var strWithoutSeparators = cardNumber.Replace(separator.ToString(), string.Empty);

                StringBuilder strWithMask = new StringBuilder();

                // Rebuilding uses segmentLength only: a separator goes before every
                // segmentLength-th character, so separatorMaxCount affects the check but not the
                // output.
                for (int i = 0; i < strWithoutSeparators.Length; i++)
                {
                    if (i % segmentLength == 0 && i > 0)
                    {
                        strWithMask.Append(separator);
                    }

                    strWithMask.Append(strWithoutSeparators[i]);
                }

                formattedCardNumber = strWithMask.ToString();
                return true;
            }

            return false;
        }
    }
}
