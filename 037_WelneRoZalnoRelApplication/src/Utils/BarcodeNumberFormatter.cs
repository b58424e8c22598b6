using System.Linq;
using System.Text;

namespace WelneRo.ZalnoRel.Application.Utils
{
    /// <summary>
    /// Formats a receipt barcode number as it is typed: each underscore of the mask takes one
    /// character and the dashes are put in between, so 22 digits become
    /// "123456-12345678-12345678".
    /// </summary>
    public static class BarcodeNumberFormatter
    {
        private const string BarcodeMask = "______-________-________";
        private const char BarcodeNumberSeparator = '-';

        /// <summary>
        /// Dashes already in the input are dropped first, so formatted text formats to itself.
        /// Returns false, leaving the input as it is, when it is blank or has more characters than
        /// the mask has places.
        /// </summary>
        public static bool TryFormatBarcodeNumber(string barcodeNumberInput, out string formattedBarcodeNumber)
        {
            formattedBarcodeNumber = barcodeNumberInput;
            var text = new string((barcodeNumberInput ?? string.Empty).Where(c => c != BarcodeNumberSeparator).ToArray());
            if (string.IsNullOrWhiteSpace(text) || text.Length > BarcodeMask.Count(c => c != BarcodeNumberSeparator))
            {
                return false;
            }

            var builder = new StringBuilder();
            var index = 0;
            foreach (var maskCharacter in BarcodeMask)
            {
                // A dash is written only when more input follows it.
                if (index == text.Length)
                {
                    break;
                }

                builder.Append(maskCharacter == BarcodeNumberSeparator ? BarcodeNumberSeparator : text[index++]);
            }

            formattedBarcodeNumber = builder.ToString();
            return true;
        }
    }
}
