/*
 * Carries sign-up navigation data (mode, names, phone, email, social sign-in token, birth date)
 * through the inherited Bundle, with each property reading and writing its own entry. The birth
 * date is kept as an invariant-culture string so it round-trips without depending on the device
 * culture.
 */
using FlexiMvvm.ViewModels;
using WelneRo.BrilaRex.Presentation.ViewModels.SignUp;
using System;
using System.Globalization;

namespace WelneRo.BrilaRex.Presentation.ViewModels
{
    public class SignUpParameters : Parameters
    {
        #region Properties

        public SignUpMode SignUpMode
        {
            // Manual is passed as the fallback mode for an unset entry.
            get => Bundle.GetEnum(SignUpMode.Manual);
            set => Bundle.SetEnum(value);
        }

        public string FirstName
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string LastName
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string PhoneNumber
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string EmailAddress
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string SocialSignInAccessToken
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public DateTime? DateOfBirth
        {
            // TryParse fails on a null or malformed stored string, so the getter returns null
            // instead of throwing.
            get => DateTime.TryParse(Bundle.GetString(null),
                                     CultureInfo.InvariantCulture,
                                     DateTimeStyles.None,
                                     out var value) ?
                       (DateTime?)value :
                       null;
            // Example: 2 January 2000 is stored as "01/02/2000 00:00:00", and the time zone kind
            // is not kept.
            set => Bundle.SetString(value?.ToString(CultureInfo.InvariantCulture));
        }

        #endregion
    }
}
