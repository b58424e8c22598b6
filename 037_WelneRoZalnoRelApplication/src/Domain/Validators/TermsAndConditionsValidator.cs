/*
 * Passes only when the terms were accepted. Otherwise it returns false with a localized message
 * through the out parameter, which stays empty on success.
 */
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Domain.Validators
{
    public class TermsAndConditionsValidator
    {
        public static bool Validate(bool acceptTermsAndConditions, out string acceptTermsAndConditionsValidationError)
        {
            acceptTermsAndConditionsValidationError = string.Empty;
            if (!acceptTermsAndConditions)
            {
                acceptTermsAndConditionsValidationError = Strings.Validation_TermsEmpty;
                return false;
            }

            return true;
        }
    }
}
