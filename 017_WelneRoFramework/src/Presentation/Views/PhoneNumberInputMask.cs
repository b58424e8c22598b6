/*
 * Formats typed text with PhoneNumberFormatter, which takes no format argument, and returns the
 * input unchanged when TryFormat fails.
 */
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views
{
    public sealed class PhoneNumberInputMask : InputMask
    {
        public override string FormatText(string input)
        {
            if (!PhoneNumberFormatter.TryFormat(input, out string formattedText))
            {
                return input;
            }

            return formattedText;
        }
    }
}
