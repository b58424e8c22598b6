/*
 * Carries the data entered for a new account, on top of UserClaimsBase. Every property has a
 * private setter and is assigned only in the constructor, so an instance keeps its values after
 * creation.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public class UserRegistrationInfo : UserClaimsBase
    {
        /// <summary>
        /// The email flag comes before the SMS flag in the parameter list, so positional callers
        /// must pass them in that order. The body assigns them the other way round, which has no
        /// effect on the result.
        /// </summary>
        public UserRegistrationInfo(string email,
                                    string password,
                                    string firstName,
                                    string lastName,
                                    string phone,
                                    DateTime? birthdate,
                                    bool acceptTermsAndConditions,
                                    bool emailNotificationsEnabled,
                                    bool smsNotificationsEnabled) 
        {
            Email = email;
            Password = password;
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            // Birthdate is nullable, so a registration without a date of birth can be represented.
            Birthdate = birthdate;
            AcceptTermsAndConditions = acceptTermsAndConditions;
            SmsNotificationsEnabled = smsNotificationsEnabled;
            EmailNotificationsEnabled = emailNotificationsEnabled;
        }

        public DateTime? Birthdate { get; private set; }
        public string Email { get; private set; }
        public string Password { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string Phone { get; private set; }
        public bool AcceptTermsAndConditions { get; private set; }
        public bool SmsNotificationsEnabled { get; private set; }
        public bool EmailNotificationsEnabled { get; private set; }
    }
}
