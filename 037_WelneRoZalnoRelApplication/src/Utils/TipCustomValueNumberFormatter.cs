using System.Text;

namespace WelneRo.ZalnoRel.Application.Utils
{
    /// <summary>
    /// Keeps a typed custom tip a plain amount: digits and one decimal point with two decimals at most.
    /// </summary>
    public static class TipCustomValueNumberFormatter
    {
        /// <summary>
        /// Returns whether the input had to change; the cursor position is null when it goes to the end of
        /// <paramref name="formattedInput"/>.
        /// </summary>
        public static (bool IsFormatted, int? CursorPosition) TryFormatTipCustomValue(string input, out string formattedInput)
        {
            var amount = new StringBuilder();
            var decimalPointIndex = -1;

            foreach (var character in input ?? string.Empty)
            {
                if (char.IsDigit(character))
                {
                    if (decimalPointIndex < 0 || amount.Length - decimalPointIndex <= 2)
                    {
                        amount.Append(character);
                    }
                }
                else if (character == '.' && decimalPointIndex < 0)
                {
                    decimalPointIndex = amount.Length;
                    amount.Append(character);
                }
            }

            formattedInput = amount.ToString();
            return (formattedInput != input, null);
        }
    }
}
