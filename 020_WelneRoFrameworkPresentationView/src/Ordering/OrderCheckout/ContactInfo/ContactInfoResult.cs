/*
 * Returns the edited contact fields from the contact-info screen, as four bundle-backed strings
 * named like the parameters. ContactInfoViewModel fills it only after validation passes, with the
 * email trimmed and the phone number as typed, not in the CleanPhoneNumber form used for
 * validation.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo
{
    public class ContactInfoResult : Result
    {
        public string FirstName
        {
            get => Bundle.GetString(null, nameof(FirstName));
            set => Bundle.SetString(value, nameof(FirstName));
        }

        public string LastName
        {
            get => Bundle.GetString(null, nameof(LastName));
            set => Bundle.SetString(value, nameof(LastName));
        }
        
        public string Email
        {
            get => Bundle.GetString(null, nameof(Email));
            set => Bundle.SetString(value, nameof(Email));
        }
        
        public string PhoneNumber
        {
            get => Bundle.GetString(null, nameof(PhoneNumber));
            set => Bundle.SetString(value, nameof(PhoneNumber));
        }
    }
}
