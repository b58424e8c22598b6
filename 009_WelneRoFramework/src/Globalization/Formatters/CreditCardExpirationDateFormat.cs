/*
 * Describes an expiration date layout as fixed-length segments joined by a separator; the
 * constructor is private, so Default (two segments of two characters joined by '/') is the only
 * instance.
 */
namespace WelneRo.Framework.Globalization.Formatters
{
    public class CreditCardExpirationDateFormat
    {
        private CreditCardExpirationDateFormat(int segmentLength, int segmentCount, char separator)
        {
            SegmentLength = segmentLength;
            SegmentCount = segmentCount;
            Separator = separator;
        }

        public static CreditCardExpirationDateFormat Default { get; } = new CreditCardExpirationDateFormat(2, 2, '/');

        public int SegmentLength { get; }
        public int SegmentCount { get; }
        public char Separator { get; }
    }
}
