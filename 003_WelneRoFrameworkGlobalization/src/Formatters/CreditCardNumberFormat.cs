namespace WelneRo.Framework.Globalization.Formatters
{
    /// <summary>
    /// Contains the details for the format of a credit card number. 
    /// Defines segment length, separator between segments and the maximum number of the separator per card number
    /// </summary>
    public class CreditCardNumberFormat
    {
        /// <summary>
        /// Default gives groups of four separated by spaces, with at most four spaces, e.g. "1234
        /// 5678 8765 4321 9".
        /// </summary>
        public static CreditCardNumberFormat Default { get; } = new CreditCardNumberFormat(4, ' ', 4);

        private CreditCardNumberFormat(int segmentLength, char separator, int separatorMaxCount)
        {
            SegmentLength = segmentLength;
            Separator = separator;
            SeparatorMaxCount = separatorMaxCount;
        }

        public int SegmentLength { get; }
        public char Separator { get; }
        public int SeparatorMaxCount { get; }
    }
}
