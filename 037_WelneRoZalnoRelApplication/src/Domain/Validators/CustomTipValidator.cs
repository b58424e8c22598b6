using System.Globalization;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Domain.Validators
{
    public static class CustomTipValidator
    {
        /// <summary>
        /// Returns false with a message when the custom tip is blank or not a non-negative amount.
        /// </summary>
        public static bool Validate(string customTip, out string customTipValidationError)
        {
            var isValid = double.TryParse(customTip, NumberStyles.Number, CultureInfo.CurrentCulture, out var amount) && amount >= 0;
            customTipValidationError = isValid ? string.Empty : Strings.Validation_EmptyCustomTip;

            return isValid;
        }
    }
}
