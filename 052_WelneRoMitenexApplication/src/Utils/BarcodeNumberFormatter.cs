/*
 * Formats and unformats barcode numbers against a fixed dash mask through MaskFormatter.
 */
namespace WelneRo.Mitenex.Application.Utils
{
    public class BarcodeNumberFormatter
    {
        /// <summary>
        /// Six, eight and eight placeholders, so at most 22 characters fit; "1234567" formats as
        /// "123456-7".
        /// </summary>
        private const string BarcodeMask = "______-________-________";

        /// <summary>
        /// Matches the two dashes in BarcodeMask.
        /// </summary>
        public const int BarcodeNumberSeparatorMaxCount = 2;
        public const char BarcodeNumberSeparator = '-';

        public static bool TryFormatBarcodeNumber(string phoneNumberInput, out string formattedBarcodeNumber)
        {
            return MaskFormatter.TryFormatText(
                BarcodeMask,
                phoneNumberInput,
                out formattedBarcodeNumber,
                BarcodeNumberSeparator
            );
        }

        public static string CleanFormattedBarcode(string phone)
        {
            return MaskFormatter.CleanFormattedText(phone, BarcodeNumberSeparator);
        }
    }
}
