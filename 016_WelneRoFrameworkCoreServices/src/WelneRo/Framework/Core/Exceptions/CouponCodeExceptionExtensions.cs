/*
 * Reads the validation message stored under the "code" field, matching case-insensitively, and
 * reports whether one is present.
 */
namespace WelneRo.Framework.Core.Exceptions
{
    public static class CouponCodeExceptionExtensions
    {
        private const string Code = "code";

        public static bool IsCodeValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(Code, out errorMessage);
        }
    }
}
