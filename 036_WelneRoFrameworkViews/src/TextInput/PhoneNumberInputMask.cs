/*
 * An input mask that formats text as a phone number, returning the input unchanged when the
 * formatter reports failure.
 */
using WelneRo.Framework.Globalization.Formatters;

namespace WelneRo.Framework.Views.TextInput
{
    public sealed class PhoneNumberInputMask : InputMask
    {
        public override string FormatText(string input)
        {
            if (!PhoneNumberFormatter.TryFormat(input, out var formatted))
            {
                return input;
            }

            return formatted;
        }
    }
}
