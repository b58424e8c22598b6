using Microsoft.Rest;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Delivery address. Street, city and zip code are required, and the other fields are optional.
    /// </summary>
    public class DeliveryAddress : IDeliveryAddress
    {
        /// <summary>
        /// Initializes a new instance of the DeliveryAddress class.
        /// </summary>
        public DeliveryAddress() { }

        /// <summary>
        /// Initializes a new instance of the DeliveryAddress class.
        /// </summary>
        public DeliveryAddress(string streetAddress, string city, string zipCode, string building = default(string), string apartment = default(string), string floor = default(string), string specialInstructions = default(string), bool isDefault = false)
        {
            Building = building;
            StreetAddress = streetAddress;
            City = city;
            ZipCode = zipCode;
            Apartment = apartment;
            Floor = floor;
            SpecialInstructions = specialInstructions;
            // IsDefault makes this address the account's default. It is false unless the caller
            // asks for it.
            IsDefault = isDefault;
        }

        /// <summary>
        /// Gets or sets building.
        /// </summary>
        [JsonProperty(PropertyName = "building")]
        public string Building { get; set; }

        /// <summary>
        /// Gets or sets the street.
        /// </summary>
        [JsonProperty(PropertyName = "streetAddress")]
        public string StreetAddress { get; set; }

        /// <summary>
        /// Gets or sets the city.
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the zip code.
        /// </summary>
        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        /// <summary>
        /// Gets or sets apartment.
        /// </summary>
        [JsonProperty(PropertyName = "apartment")]
        public string Apartment { get; set; }

        /// <summary>
        /// Gets or sets floor.
        /// </summary>
        [JsonProperty(PropertyName = "floor")]
        public string Floor { get; set; }

        /// <summary>
        /// Gets or sets additional information specific to the delivery location.
        /// </summary>
        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to make this address
        /// a default address for this account
        /// </summary>
        [JsonProperty(PropertyName = "isDefault")]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The checks run in order: street, then city, then zip code. Only the first missing
            // field is reported, and empty strings pass.
            if (StreetAddress == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "StreetAddress");
            }
            if (City == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "City");
            }
            if (ZipCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "ZipCode");
            }
        }
    }
}
