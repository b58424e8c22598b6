/*
 * Carries the contact details back from the guest form to the previous screen. The constructor
 * writes all four values into the base class's Bundle through the property setters. A canceled
 * form builds it with all four values null.
 */
using System.Text;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderGuestPersonalInfo
{
    public class PersonalInfoResult : Result
    {
        public PersonalInfoResult(string firstName, string lastName, string email, string phoneNumber)
        {
            // These assignments go through the setters, so each value is stored in the Bundle
            // rather than in a field.
            FirstName = firstName;
            LastName = lastName;
            Email = email;
            PhoneNumber = phoneNumber;
        }

        public string FirstName
        {
            // Returns what the constructor or a later set stored; null when the form was canceled.
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string LastName
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string Email
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }

        public string PhoneNumber
        {
            get => Bundle.GetString();
            set => Bundle.SetString(value);
        }
    }
}
