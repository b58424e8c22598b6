/*
 * Carries a delivery address and a request id to the screen that lists the restaurants delivering
 * there. Every value is kept in the inherited Bundle rather than in fields. The constructor only
 * forwards each argument to its property setter, so any value read back comes from the Bundle.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryFromLocationsSelection
{
    /// <summary>
    /// The delivery address whose delivering restaurants are listed, and the request id the chosen
    /// restaurant is returned under. Every address field may be null.
    /// </summary>
    public class DeliveryFromLocationsSelectionParameters : Parameters
    {
        /// <summary>
        /// Arguments are stored exactly as given: nothing here checks, trims or defaults them, so
        /// empty strings and nulls pass through unchanged.
        /// </summary>
        public DeliveryFromLocationsSelectionParameters(
            string requestId,
            string address,
            string city,
            string zipCode,
            string apartment,
            string building,
            string floor,
            string phoneNumber,
            string specialInstructions)
        {
            RequestId = requestId;
            Address = address;
            City = city;
            ZipCode = zipCode;
            Apartment = apartment;
            Building = building;
            Floor = floor;
            PhoneNumber = phoneNumber;
            SpecialInstructions = specialInstructions;
        }

        /// <summary>
        /// Like every property below, this one has no backing field. Both its getter and setter go
        /// through Bundle, so its value lives only there.
        /// </summary>
        public string RequestId
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string Address
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string City
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string ZipCode
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string Apartment
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string Building
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string Floor
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string PhoneNumber
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }

        public string SpecialInstructions
        {
            get => Bundle.GetString(null);
            set => Bundle.SetString(value);
        }
    }
}
