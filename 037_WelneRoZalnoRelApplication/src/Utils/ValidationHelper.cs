using System.Linq;
using System.Text.RegularExpressions;

namespace WelneRo.ZalnoRel.Application.Utils
{
    /// <summary>
    /// Character checks used by the input validators.
    /// </summary>
    public static class ValidationHelper
    {
        /// <summary>
        /// True when every character of the text is a digit 0-9.
        /// </summary>
        public static bool IsContainsOnlyNumber(string text)
        {
            return text.All(c => c >= '0' && c <= '9');
        }

        /// <summary>
        /// True for one '@' between a local part and a dotted domain, with no spaces.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            return !string.IsNullOrWhiteSpace(email) && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }
    }
}
