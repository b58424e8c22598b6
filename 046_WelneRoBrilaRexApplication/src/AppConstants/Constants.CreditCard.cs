/*
 * Holds length limits for card entry fields.
 */
namespace WelneRo.BrilaRex.Application.AppConstants
{
    public static partial class Constants
    {
        public static class CreditCard
        {
            /// <summary>
            /// Only a minimum exists for the card number.
            /// </summary>
            public const int CardNumberMinLength = 12;
            public const int ExpirationDateLength = 5;
            public const int SecurityCodeMinLength = 3;
            public const int SecurityCodeMaxLength = 4;
            /// <summary>
            /// Minimum and maximum are both 5, so a zip code must be exactly five characters.
            /// </summary>
            public const int ZipCodeMinLength = 5;
            public const int ZipCodeMaxLength = 5;
        }
    }
}
