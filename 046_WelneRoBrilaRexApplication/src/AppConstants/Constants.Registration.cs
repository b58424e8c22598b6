/*
 * Holds registration field limits: password minimum, name, phone and email lengths, allowed age
 * range and a default birth year.
 */
namespace WelneRo.BrilaRex.Application.AppConstants
{
    public static partial class Constants
    {
        public static class Registration
        {
            public const int PasswordMinLength = 8;
            public const int FirstNameMaxLength = 36;
            public const int LastNameMaxLength = 36;
            public const int PhoneLength = 10;
            public const int EmailMaxLength = 128;
            /// <summary>
            /// Allowed ages run from 18 to 200.
            /// </summary>
            public const int AgeMin = 18;
            public const int AgeMax = 200;
            public const int DefaultDateOfBirthYear = 1904;
        }
    }
}
