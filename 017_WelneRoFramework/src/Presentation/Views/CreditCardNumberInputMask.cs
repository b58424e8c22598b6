/*
 * Formats typed text as a credit card number in the default format, and returns the input
 * unchanged when TryFormat fails; InputMask writes back any changed result.
 */
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views
{
    public sealed class CreditCardNumberInputMask : InputMask
    {
        public override string FormatText(string input)
        {
            if (!CreditCardNumberFormatter.TryFormat(input, CreditCardNumberFormat.Default, out string formattedText))
            {
                return input;
            }

            return formattedText;
        }
    }
}
