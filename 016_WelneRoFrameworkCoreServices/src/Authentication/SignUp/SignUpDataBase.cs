/*
 * Mutable sign-up form values: names, email, phone, terms acceptance, SMS and email notification
 * flags, and an optional date of birth.
 */
using System;

namespace WelneRo.Framework.Core.Services.Authentication.SignUp
{
    public class SignUpDataBase
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public bool AcceptTermsAndConditions { get; set; }

        public bool SmsNotificationsEnabled { get; set; }

        public bool EmailNotificationsEnabled { get; set; }

        public DateTime? DateOfBirth { get; set; }
    }
}
