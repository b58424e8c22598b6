/*
 * Registration profile whose names, phone and optional date of birth are fixed by the constructor.
 */
using System;

namespace WelneRo.Framework.Core.Services.Authentication
{
    public class UserInfo
    {
        public UserInfo(string firstName, string lastName, string phone, bool acceptTermsAndConditions, DateTime? dateOfBirth = null)
        {
            FirstName = firstName;
            LastName = lastName;
            Phone = phone;
            AcceptTermsAndConditions = acceptTermsAndConditions;
            DateOfBirth = dateOfBirth;
        }

        public string FirstName { get; private set; }

        public string LastName { get; private set; }

        public string Phone { get; private set; }

        /// <summary>
        /// Unlike the other properties, this one stays publicly settable after construction.
        /// </summary>
        public bool AcceptTermsAndConditions { get; set; }

        public DateTime? DateOfBirth { get; private set; }
    }
}
