using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Domain.Validators
{
    public static class EmailValidator
    {
        /// <summary>
        /// Returns false with a message for a blank email or one not in name@domain form.
        /// </summary>
        public static bool Validate(string email, out string emailValidationError)
        {
            emailValidationError = string.Empty;
            if (string.IsNullOrWhiteSpace(email))
            {
                emailValidationError = Strings.Validation_EmailEmpty;
                return false;
            }

            if (!ValidationHelper.IsValidEmail(email))
            {
                emailValidationError = Strings.Validation_EmailFormat;
                return false;
            }

            return true;
        }
    }
}
