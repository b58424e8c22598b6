/*
 * Read-only model of a saved delivery address, with every value set by the constructor.
 * GetFullAddress joins the present parts into one display line, using localized formats for floor
 * and apartment.
 */
using System.Text;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Delivery address saved in the user's profile.
    /// </summary>
    public class DeliveryAddressInfo
    {
        public DeliveryAddressInfo(
            string id,
            string label,
            Coordinate addressCoordinate,
            string address,
            string city,
            string zipCode,
            string buildingName,
            string apartment,
            string floor,
            string specialInstructions)
        {
            Id = id;
            Label = label;
            AddressCoordinate = addressCoordinate;
            Address = address;
            City = city;
            ZipCode = zipCode;
            BuildingName = buildingName;
            Apartment = apartment;
            Floor = floor;
            SpecialInstructions = specialInstructions;
        }

        public string Id { get; private set; }

        public string Label { get; private set; }

        public Coordinate AddressCoordinate { get; private set; }

        public string Address { get; private set; }

        public string City { get; private set; }

        public string ZipCode { get; private set; }

        public string BuildingName { get; private set; }

        public string Apartment { get; private set; }

        public string Floor { get; private set; }

        public string SpecialInstructions { get; private set; }

        /// <summary>
        /// Empty when there is no address line; otherwise the address, then floor, apartment and
        /// building, each present part prefixed by the separator.
        /// </summary>
        public string GetFullAddress(string separator = ", ")
        {
            // A whitespace-only address counts as missing, so the other parts never appear without
            // it. For example, Floor "3" with an empty Address gives an empty result.
            if (string.IsNullOrWhiteSpace(Address))
                return string.Empty;

            var fullAddress = new StringBuilder(Address);
            // Parts are appended in a fixed order: floor, apartment, building. Example with
            // separator ", ": Address "Main St 5", Floor "2", blank Apartment and BuildingName
            // "Tower" give "Main St 5, " plus the formatted floor text plus ", Tower". A null
            // separator adds nothing between parts.
            if (!string.IsNullOrWhiteSpace(Floor))
            {
                fullAddress.Append(separator);
                fullAddress.AppendFormat(Strings.DeliveryAddressInfo_Floor_Format, Floor);
            }
            if (!string.IsNullOrWhiteSpace(Apartment))
            {
                fullAddress.Append(separator);
                fullAddress.AppendFormat(Strings.DeliveryAddressInfo_Apartment_Format, Apartment);
            }
            if (!string.IsNullOrWhiteSpace(BuildingName))
            {
                fullAddress.Append(separator);
                // The building name is appended raw, without a format string, unlike floor and
                // apartment.
                fullAddress.Append(BuildingName);
            }
            return fullAddress.ToString();
        }
    }
}
