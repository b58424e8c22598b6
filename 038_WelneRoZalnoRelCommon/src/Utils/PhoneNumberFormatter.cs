namespace WelneRo.ZalnoRel.Common.Utils
{
    public static class PhoneNumberFormatter
    {
        /// <summary>
        /// The digits of a phone number as typed, without its formatting.
        /// </summary>
        public static string CleanFormattedPhone(string phoneText) => WelneRo.Framework.Globalization.Formatters.PhoneNumberFormatter.CleanFormattedPhone(phoneText);
    }
}
