/*
 * Fills a phone number into a ___-___-____ mask as the user types.
 */
using System;
using System.Text.RegularExpressions;

namespace WelneRo.BrilaRex.Application.Utils
{
    public static class PhoneNumberFormatter
    {
        private static readonly string[] Separators = { "-", " " };
        private const string PhoneMask = "___-___-____";
        private const string PlaceholderMark = "_";
        public const int PhoneNumberSeparatorMaxCount = 7;

        public static bool TryFormatPhoneNumber(string phoneNumberInput, out string formattedPhoneNumber)
        {
            // Each cleaned character fills the next underscore in the mask. Input 55512 gives
            // 555-12_-____, which is cut at the first underscore to 555-12. Input 555 gives 555-,
            // and the trailing dash is then removed. Characters beyond ten find no underscore and
            // are dropped.
            formattedPhoneNumber = PhoneMask;

            string phone = CleanFormattedPhone(phoneNumberInput);
            var regex = new Regex(Regex.Escape(PlaceholderMark));

            // Null or empty input leaves the mask untouched, and cutting at the first underscore
            // then yields an empty string; the method returns true in every case.
            foreach (var character in phone ?? string.Empty)
            {
                formattedPhoneNumber = regex.Replace(formattedPhoneNumber, character.ToString(), 1);
            }

            formattedPhoneNumber = formattedPhoneNumber.Split(new[] { PlaceholderMark }, StringSplitOptions.None)[0];
            foreach (var separator in Separators)
            {
                if (formattedPhoneNumber.EndsWith(separator, StringComparison.CurrentCulture))
                {
                    formattedPhoneNumber = formattedPhoneNumber.Remove(formattedPhoneNumber.LastIndexOf(separator, StringComparison.CurrentCulture));
                }
            }

            return true;
        }

        /// <summary>
        /// Removes dashes and spaces; null or empty text is returned unchanged.
        /// </summary>
        public static string CleanFormattedPhone(string phoneText)
        {
            if (!string.IsNullOrEmpty(phoneText))
            {
                foreach (var separator in Separators)
                {
                    phoneText = phoneText.Replace(separator, string.Empty);
                }
            }

            return phoneText;
        }
    }
}
