/*
 * Groups application-wide fixed values: cache naming and menu lifetime, a confirmation interval,
 * the HTTP timeout, and text length limits for meal names and user fields.
 */
using System;

namespace WelneRo.Mitenex.Application.AppConstants
{
    public static class Constants
    {
        public static class Cache
        {
            public const string CacheName = "Mitenex";

            public static readonly TimeSpan MenuExpirationTime = TimeSpan.FromMinutes(60);
        }

        public static class ConfirmationDialog
        {
            /// <summary>
            /// A new TimeSpan is built on each read: 0 hours, 20 minutes, 0 seconds.
            /// </summary>
            public static TimeSpan UserConfirmationInterval => new TimeSpan(0, 20, 0);
        }

        public static class Network
        {
            /// <summary>
            /// Unlike the interval above, this is initialized once and always returns the same
            /// 45-second value.
            /// </summary>
            public static TimeSpan HttpTimeout { get; } = TimeSpan.FromSeconds(45);
        }

        public static class Meal
        {
            public const int MealNameLength = 30;
        }

        public static class User
        {
            public const int MaxPasswordLength = 30;
            public const int MaxLastNameLength = 30;
            public const int MaxFirstNameLength = 30;
            public const int MaxEmailLength = 40;
            public const int RequiredPhoneNumberLength = 10;
        }
    }
}
