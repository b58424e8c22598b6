using System;
using System.Text.RegularExpressions;

namespace WelneRo.Framework.Globalization.Formatters
{
    /// <summary>
    /// Provides a way for standard formattting of a phone number. Default format: (###) ###-####. With possible wildcards like: ###-####, ######, ##### 
    /// Only numbers are valid, no spaces are taken in account
    /// inputs should corespond to integers up to 10 digits
    /// </summary>
    public static class PhoneNumberFormatter
    {
        /// <summary>
        /// This will format the raw/sanitized phone text into to the US style phone number.
        /// </summary>
        /// <param name="phoneNumberInput">Phone number raw input</param>
        /// <param name="formattedPhoneNumber">Phone number formatted</param>
        /// <returns></returns>
        public static bool TryFormat(string phoneNumberInput, out string formattedPhoneNumber)
        {
            // Each placeholder in the mask is filled, left to right, by one input character.
            formattedPhoneNumber = PhoneMask;
            // Only the mask separators are removed; null input yields null and skips the fill
            // loop, which would otherwise throw on enumerating null.
            var cleanText = CleanFormattedPhone(phoneNumberInput);

            var regex = new Regex(Regex.Escape(PlaceholderMark));
            foreach (var character in cleanText ?? string.Empty)
            {
                // The count of 1 replaces only the first remaining placeholder per character;
                // characters beyond ten have no placeholder and are dropped.
                formattedPhoneNumber = regex.Replace(formattedPhoneNumber, character.ToString(), 1);
            }

            // Everything from the first unfilled placeholder on is cut, so "12345" becomes "(123)
            // 45" before trimming separators.
            formattedPhoneNumber = formattedPhoneNumber.Split(new[] { PlaceholderMark }, StringSplitOptions.None)[0];

            foreach (var separator in Separators)
            {
                // Order matters: "-", " " and ")" are checked, so "(123) 456-" loses the dash and
                // "(123) " loses the space and ")", leaving "(123", which a backspace can shorten.
                if (formattedPhoneNumber.EndsWith(separator, StringComparison.CurrentCulture))
                {
                    formattedPhoneNumber = formattedPhoneNumber.Remove(formattedPhoneNumber.LastIndexOf(separator, StringComparison.CurrentCulture));
                }
            }

            // This always returns true, even for empty input, which comes back as an empty string.
            return true;
        }

        /// <summary>
        /// Clean the formatted Phone text of separators and escape code characters
        /// </summary>
        /// <param name="phoneText">The formatted phone text</param>
        /// <returns></returns>
        public static string CleanFormattedPhone(string phoneText)
        {
            if (!string.IsNullOrEmpty(phoneText))
            {
                foreach (string separator in Separators)
                {
                    phoneText = phoneText.Replace(separator, string.Empty);
                }
            }

            return phoneText;
        }

        private const string PhoneMask = "(___) ___-____";
        private const string PlaceholderMark = "_";
        private static readonly string[] Separators = { "-", " ", "(", ")" };
    }
}
