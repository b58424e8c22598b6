/*
 * Holds the values passed into sign-up as typed properties on the inherited Parameters type. No
 * property has a field of its own. Each getter and setter reads or writes one Bundle value through
 * a matching Get/Set call, so the Bundle is the only storage and every assignment goes straight
 * into it. The mode is an enum, the person's details and a social sign-in access token are
 * strings, and the date of birth is a DateTime.
 */
using FlexiMvvm.ViewModels;
using System;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.SignUp
{
    public class SignUpParameters : Parameters
    {
        public SignUpMode SignUpMode
        {
            get
            {
                return Bundle.GetEnum(SignUpMode.Manual);
            }
            set
            {
                Bundle.SetEnum(value);
            }
        }

        public string FirstName
        {
            get
            {
                return Bundle.GetString();
            }
            set
            {
                Bundle.SetString(value);
            }
        }

        public string LastName
        {
            get
            {
                return Bundle.GetString();
            }
            set
            {
                Bundle.SetString(value);
            }
        }

        public string PhoneNumber
        {
            get
            {
                return Bundle.GetString();
            }
            set
            {
                Bundle.SetString(value);
            }
        }

        public string EmailAddress
        {
            get
            {
                return Bundle.GetString();
            }
            set
            {
                Bundle.SetString(value);
            }
        }

        public string SocialSignInAccessToken
        {
            get
            {
                return Bundle.GetString();
            }
            set
            {
                Bundle.SetString(value);
            }
        }

        /// <summary>
        /// Goes through the DateTime accessors rather than the string ones, so the Bundle keeps it
        /// as a date.
        /// </summary>
        public DateTime DateOfBirth
        {
            get
            {
                return Bundle.GetDateTime();
            }
            set
            {
                Bundle.SetDateTime(value);
            }
        }
    }
}
