/*
 * Immutable input for creating or updating a delivery address. Every value is set once in the
 * constructor, and no validation is done, so null strings pass through as given.
 */
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Data of a delivery address to be saved, new or changed.
    /// </summary>
    public class AddUpdateDeliveryAddressInfo
    {
        /// <summary>
        /// Special instructions are the only optional argument and default to null. Argument order
        /// differs from DeliveryAddressInfo, where label and coordinate come before the address, so
        /// positional calls cannot be copied between the two.
        /// </summary>
        public AddUpdateDeliveryAddressInfo(
            string address,
            string city,
            string zipCode,
            Coordinate addressCoordinate,
            string label,
            string buildingName,
            string apartment,
            string floor,
            string specialInstructions = null)
        {
            Address = address;
            City = city;
            ZipCode = zipCode;
            AddressCoordinate = addressCoordinate;
            Label = label;
            BuildingName = buildingName;
            Apartment = apartment;
            Floor = floor;
            SpecialInstructions = specialInstructions;
        }

        public string Address { get; private set; }

        public string City { get; private set; }

        public string ZipCode { get; private set; }

        public Coordinate AddressCoordinate { get; private set; }

        public string Label { get; private set; }

        public string BuildingName { get; private set; }

        public string Apartment { get; private set; }

        public string Floor { get; private set; }

        public string SpecialInstructions { get; private set; }
    }
}
