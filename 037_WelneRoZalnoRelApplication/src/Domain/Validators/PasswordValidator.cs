/*
 * Validates a password in two steps: first presence, then one regex covering character classes and
 * length. Each failure returns its own localized message.
 */
using System.Text.RegularExpressions;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Domain.Validators
{
    public class PasswordValidator
    {
        private const int MinimumPasswordLength = 8;
        private const int MaximumPasswordLength = 50;

        public static bool Validate(string password, out string passwordValidationError)
        {
            passwordValidationError = string.Empty;
            if (string.IsNullOrWhiteSpace(password))
            {
                // A blank password reports the length message, not the format message.
                passwordValidationError = string.Format(Strings.Validation_PasswordLength, MinimumPasswordLength);
                return false;
            }

            // The lookaheads require an uppercase letter, a word character, a digit, and a
            // character that is not an ASCII letter, digit or space. The body then requires 8 to
            // 50 characters, so "Abcdef1!" passes and "abcdef1!" fails.
            var regex = new Regex("^(?=.*[A-Z]+?)(?=.*\\w+?)(?=.*\\d+?)(?=.*[^A-Za-z0-9 ]+?).{" + MinimumPasswordLength.ToString() + "," + MaximumPasswordLength.ToString() + "}$");
            if (!regex.IsMatch(password))
            {
                passwordValidationError = string.Format(Strings.Validation_PasswordFormat, MinimumPasswordLength, MaximumPasswordLength);
                return false;
            }

            return true;
        }
    }
}
