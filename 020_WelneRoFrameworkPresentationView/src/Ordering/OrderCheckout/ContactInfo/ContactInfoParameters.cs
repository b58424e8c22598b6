/*
 * Prefills the contact-info screen with first name, last name, email and phone number. Each is
 * kept as a string in the parameters bundle under its property name. ContactInfoViewModel copies
 * all four into its text inputs when parameters are supplied.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo
{
    public class ContactInfoParameters : Parameters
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
