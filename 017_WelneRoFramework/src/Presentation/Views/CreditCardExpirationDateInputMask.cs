/*
 * Formats typed text as a credit card expiration date in the default format, and returns the input
 * unchanged when CreditCardExpirationDateFormatter.TryFormat fails; InputMask writes back any
 * changed result.
 */
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views
{
    public sealed class CreditCardExpirationDateInputMask : InputMask
    {
        public override string FormatText(string input)
        {
            if (!CreditCardExpirationDateFormatter.TryFormat(input, CreditCardExpirationDateFormat.Default, out string formattedText))
            {
                return input;
            }

            return formattedText;
        }
    }
}
