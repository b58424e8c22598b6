/*
 * Describes how card-number text is grouped: the segment length, the separator character and the
 * maximum separator count.
 */
namespace WelneRo.Framework.Globalization.Formatters;

public class CreditCardNumberFormat
{
    private CreditCardNumberFormat(int segmentLength, char separator, int separatorMaxCount)
    {
        SegmentLength = segmentLength;
        Separator = separator;
        SeparatorMaxCount = separatorMaxCount;
    }

    /// <summary>
    /// The constructor is private, so this is the only instance: groups of 4 separated by spaces,
    /// with at most 4 separators.
    /// </summary>
    public static CreditCardNumberFormat Default { get; } = new CreditCardNumberFormat(4, ' ', 4);

    public int SegmentLength { get; }

    public char Separator { get; }

    public int SeparatorMaxCount { get; }
}
