/*
 * An input mask that reformats text as a card expiration date in the default format, and returns
 * the text unchanged when the formatter cannot format it.
 */
using WelneRo.Framework.Globalization.Formatters;

namespace WelneRo.Framework.Views.TextInput
{
    public sealed class CreditCardExpirationDateInputMask : InputMask
    {
        public override string FormatText(string input)
        {
            if (!CreditCardExpirationDateFormatter.TryFormat(input, CreditCardExpirationDateFormat.Default, out var formatted))
            {
                return input;
            }

            return formatted;
        }
    }
}
