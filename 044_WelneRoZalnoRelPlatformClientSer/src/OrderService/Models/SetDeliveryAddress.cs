/*
 * Holds a delivery address for JSON exchange: street, city and zip code, plus an optional
 * building, apartment, floor and instructions, each mapped to a camelCase JSON name.
 */
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    public class SetDeliveryAddress
    {
        /// <summary>
        /// Initializes a new instance of the SetDeliveryAddress class.
        /// </summary>
        public SetDeliveryAddress()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SetDeliveryAddress class.
        /// </summary>
        public SetDeliveryAddress(string streetAddress, string city, string zipCode, long id = default(long), string buildingName = default(string), string apartment = default(string), string floor = default(string), string specialInstructions = default(string))
        {
            // Street address, city and zip code have no defaults and must be passed; the rest
            // default to null, and Id defaults to 0. The order of assignment does not matter,
            // since each line sets an independent property.
            Id = id;
            StreetAddress = streetAddress;
            City = city;
            ZipCode = zipCode;
            BuildingName = buildingName;
            Apartment = apartment;
            Floor = floor;
            SpecialInstructions = specialInstructions;
        }

        /// <summary>
        /// Json.NET uses the public parameterless constructor when reading, so fields missing from
        /// the JSON stay null or 0, whatever the constructor above requires.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "streetAddress")]
        public string StreetAddress { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        [JsonProperty(PropertyName = "buildingName")]
        public string BuildingName { get; set; }

        [JsonProperty(PropertyName = "apartment")]
        public string Apartment { get; set; }

        [JsonProperty(PropertyName = "floor")]
        public string Floor { get; set; }

        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }
    }
}
