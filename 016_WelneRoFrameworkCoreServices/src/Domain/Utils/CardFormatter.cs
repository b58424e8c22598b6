namespace WelneRo.Framework.Domain.Utils
{
    public static class CardFormatter
    {
        private const int SecureCardNumberLength = 4;

        /// <summary>
        /// Shows only the last four characters after four bullets, e.g. "4111222233334444" as
        /// "•••• 4444"; shorter input is shown whole.
        /// </summary>
        public static string SecureCardNumberFormat(string cardNumber)
        {
            var secureNumber = cardNumber ?? string.Empty;
            if (secureNumber.Length > SecureCardNumberLength)
            {
                secureNumber = secureNumber.Substring(secureNumber.Length - SecureCardNumberLength);
            }

            return $"\u2022\u2022\u2022\u2022 {secureNumber}";
        }
    }
}
