using Microsoft.Rest;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Request object used for adding or updating a delivery address.
    /// </summary>
    public class AddUpdateDeliveryAddressInfo : WelneRo.Framework.Client.Services.Platform.Delivery.IAddUpdateDeliveryAddressInfo
    {
        /// <summary>
        /// Explicit implementation so callers using the shared interface see the framework
        /// coordinate type, while JSON serialization still uses the platform Coordinate property
        /// below.
        /// </summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ICoordinate WelneRo.Framework.Client.Services.Platform.Delivery.IAddUpdateDeliveryAddressInfo.AddressCoordinate
        {
            get
            {
                return AddressCoordinate;
            }
            set
            {
                // Incoming coordinates are converted to the platform Coordinate type before
                // storing, so the serialized payload always carries the platform shape whatever
                // implementation the caller passed in.
                AddressCoordinate = CoordinateMapper.ToPlatform<Coordinate>(value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the AddUpdateDeliveryAddressInfo class.
        /// </summary>
        public AddUpdateDeliveryAddressInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddUpdateDeliveryAddressInfo class.
        /// </summary>
        public AddUpdateDeliveryAddressInfo(Coordinate addressCoordinate, string address, string city, string zipCode, string label = null, string buildingName = null, string apartment = null, string floor = null, string specialInstructions = null)
        {
            // Label and the other trailing parameters are optional and stay null when omitted;
            // Validate only requires the coordinate, address, city and zip code.
            this.Label = label;
            this.AddressCoordinate = addressCoordinate;
            this.Address = address;
            this.City = city;
            this.ZipCode = zipCode;
            this.BuildingName = buildingName;
            this.Apartment = apartment;
            this.Floor = floor;
            this.SpecialInstructions = specialInstructions;
        }

        /// <summary>
        /// Gets or sets user friendly label for the address (e.g. My Home)
        /// </summary>
        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets geographic location Latitude,Longitude with 6 decimal
        /// persicion (e.g. 40.462253,-80.009795)
        /// </summary>
        [JsonProperty(PropertyName = "addressCoordinate")]
        public Coordinate AddressCoordinate { get; set; }

        /// <summary>
        /// Gets or sets address of the customer
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets city of the customer
        /// </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets zipcode of the customer
        /// </summary>
        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        /// <summary>
        /// Gets or sets building name if it a multi-dwelling building
        /// </summary>
        [JsonProperty(PropertyName = "buildingName")]
        public string BuildingName { get; set; }

        /// <summary>
        /// Gets or sets customer's apartment
        /// </summary>
        [JsonProperty(PropertyName = "apartment")]
        public string Apartment { get; set; }

        /// <summary>
        /// Gets or sets floor number if it's multi-floor building
        /// </summary>
        [JsonProperty(PropertyName = "floor")]
        public string Floor { get; set; }

        /// <summary>
        /// Gets or sets any special instructions to find the location
        /// </summary>
        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Checks run in order and stop at the first null, so an object missing both the
            // coordinate and the city reports only AddressCoordinate. Empty strings pass, because
            // only null is rejected.
            if (AddressCoordinate == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "AddressCoordinate");
            }
            if (Address == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Address");
            }
            if (City == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "City");
            }
            if (ZipCode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "ZipCode");
            }
        }
    }
}
