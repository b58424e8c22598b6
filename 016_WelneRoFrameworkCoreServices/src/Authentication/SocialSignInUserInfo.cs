/*
 * Mutable social profile fields; terms acceptance and date of birth are nullable, so either may
 * stay unset.
 */
using System;

namespace WelneRo.Framework.Core.Services.Authentication
{
    public class SocialSignInUserInfo
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Phone { get; set; }

        public bool? AcceptTermsAndConditions { get; set; }

        public DateTime? DateOfBirth { get; set; }
    }
}
