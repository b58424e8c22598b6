/*
 * Holds the values for starting sign-up, keeping each property in the inherited Bundle rather than
 * in fields, so everything set here travels with the parameters object.
 */
using System;
using FlexiMvvm.Bundles;
using FlexiMvvm.ViewModels;

namespace WelneRo.Mitenex.Presentation.ViewModels.SignUp
{
    public class SignUpParameters : Parameters
    {
        public SignUpMode SignUpMode
        {
            // An unset mode reads back as Manual, which is what the deep-link handler's empty
            // SignUpParameters carry.
            get => Bundle.GetEnum(defaultValue: SignUpMode.Manual);
            set => Bundle.SetEnum(value);
        }

        public string FirstName
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string LastName
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string PhoneNumber
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string EmailAddress
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string SocialSignInAccessToken
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public DateTime DateOfBirth
        {
            get => Bundle.GetDateTime();
            set => Bundle.SetDateTime(value);
        }
    }
}
