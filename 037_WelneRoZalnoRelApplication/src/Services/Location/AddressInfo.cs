/*
 * Holds a postal address read from JSON, where street, city, zip code and coordinate bind to
 * camel-case keys, while alias, apartment, floor and building name are set from code. The Address
 * getter builds a one-line display string from the street and the optional parts.
 */
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public class AddressInfo
    {
        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        [JsonProperty(PropertyName = "addressCoordinate")]
        public string AddressCoordinate { get; set; }

        public string Alias { get; set; }

        public string Apartment { get; set; }

        public string Floor { get; set; }

        public string BuildingName { get; set; }

        /// <summary>
        /// Returns null when Street is blank; otherwise it appends each non-blank part in a fixed
        /// order. For example, Street "1 Main St", Floor "3", blank Apartment and BuildingName
        /// "Tower" give "1 Main St, fl 3, Tower". City and ZipCode are never included.
        /// </summary>
        public string Address
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Street))
                {
                    return null;
                }

                var addressStr = Street;

                if (!string.IsNullOrWhiteSpace(Floor))
                {
                    addressStr += ", fl " + Floor;
                }

                if (!string.IsNullOrWhiteSpace(Apartment))
                {
                    addressStr += ", apt " + Apartment;
                }

                if (!string.IsNullOrWhiteSpace(BuildingName))
                {
                    addressStr += ", " + BuildingName;
                }

                return addressStr;
            }
        }
    }
}
