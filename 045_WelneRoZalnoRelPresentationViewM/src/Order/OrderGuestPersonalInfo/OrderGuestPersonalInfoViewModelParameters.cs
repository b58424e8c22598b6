/*
 * Carries the prefill values for the guest contact form; the view model copies them into its
 * fields during Initialize. Each property reads and writes the base class's Bundle instead of a
 * field, so the values travel with the navigation parameters.
 */
using System.Text;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderGuestPersonalInfo
{
    public class OrderGuestPersonalInfoViewModelParameters : Parameters
    {
        public string FirstName
        {
            // The call passes no explicit key; each property relies on the Bundle's accessors to
            // keep its value separate.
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
