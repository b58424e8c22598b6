namespace WelneRo.ZalnoRel.Common.Utils
{
    public static class PhoneNumberFormatter
    {
        /// <summary>
        /// The app's phone form: ten digits as ###-###-####, twelve characters, the length the phone
        /// fields allow.
        /// </summary>
        private const string PhoneMask = "___-___-____";
        private const char PlaceholderMark = '_';

        /// <summary>
        /// The digits of a phone number as typed, without its formatting.
        /// </summary>
        public static string CleanFormattedPhone(string phoneText) => WelneRo.Framework.Globalization.Formatters.PhoneNumberFormatter.CleanFormattedPhone(phoneText);

        /// <summary>
        /// Puts the typed digits into the mask as far as they go, for example "55512" gives
        /// "555-12"; characters beyond the mask are dropped.
        /// </summary>
        public static bool TryFormatPhoneNumber(string phoneNumberInput, out string formattedPhoneNumber)
        {
            var mask = PhoneMask.ToCharArray();
            var position = 0;
            foreach (var character in CleanFormattedPhone(phoneNumberInput) ?? string.Empty)
            {
                while (position < mask.Length && mask[position] != PlaceholderMark)
                {
                    position++;
                }

                if (position == mask.Length)
                {
                    break;
                }

                mask[position++] = character;
            }

            // Cut at the first unfilled place, so no dangling separator is left: "555" stays "555".
            var filled = new string(mask, 0, position);
            formattedPhoneNumber = filled.TrimEnd('-');
            return true;
        }
    }
}
