/*
 * An input mask that formats text as a card number in the default format; when formatting fails
 * the input is returned as is.
 */
using WelneRo.Framework.Globalization.Formatters;

namespace WelneRo.Framework.Views.TextInput
{
    public sealed class CreditCardNumberInputMask : InputMask
    {
        public override string FormatText(string input)
        {
            if (!CreditCardNumberFormatter.TryFormat(input, CreditCardNumberFormat.Default, out var formatted))
            {
                return input;
            }

            return formatted;
        }
    }
}
