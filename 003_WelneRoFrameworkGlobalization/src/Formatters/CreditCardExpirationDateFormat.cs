/*
 * Holds segment length, segment count and separator for expiration date input; Default describes
 * two segments of two characters split by '/', as in "12/34".
 */
namespace WelneRo.Framework.Globalization.Formatters
{
    public class CreditCardExpirationDateFormat
    {
        public static CreditCardExpirationDateFormat Default { get; } = new CreditCardExpirationDateFormat(2, 2, '/');

        private CreditCardExpirationDateFormat(int segmentLength, int segmentCount, char separator)
        {
            SegmentLength = segmentLength;
            SegmentCount = segmentCount;
            Separator = separator;
        }

        public int SegmentLength { get; }
        public int SegmentCount { get; }
        public char Separator { get; }
    }
}
