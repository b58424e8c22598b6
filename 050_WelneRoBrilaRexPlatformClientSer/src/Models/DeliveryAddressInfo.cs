using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>The delivery address information.</summary>
    public class DeliveryAddressInfo : WelneRo.Framework.Client.Services.Platform.Delivery.IDeliveryAddressInfo
    {
        /// <summary>Coordinates of the delivery address.</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ICoordinate WelneRo.Framework.Client.Services.Platform.Delivery.IDeliveryAddressInfo.AddressCoordinate
        {
            get { return this.AddressCoordinate; }
            // Setting through the interface converts to the concrete Coordinate so the
            // JSON-attributed property keeps its declared type; the getter returns the same
            // instance with no copy.
            set { this.AddressCoordinate = WelneRo.Framework.Client.Services.Platform.Locations.CoordinateMapper.ToPlatform<Coordinate>(value); }
        }

        /// <summary>The DeliveryAddressInfo constructor to create an instance of the abstraction</summary>
        public DeliveryAddressInfo() { }

        /// <summary>The explicit constructor to create an instance</summary>
        public DeliveryAddressInfo(string id = default(string), string label = default(string), Coordinate addressCoordinate = default(Coordinate), string address = default(string), string city = default(string), string zipCode = default(string), string buildingName = default(string), string apartment = default(string), string floor = default(string), string specialInstructions = default(string))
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

        /// <summary>A unique id for the saved delivery address created by the provider.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>Nickname for the delivery address such as "Work", "Mom & Dad's", etc.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        /// <summary>Coordinates of the delivery address.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "addressCoordinate")]
        public Coordinate AddressCoordinate { get; set; }

        /// <summary>Street address to be delivered to.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "address")]
        public string Address { get; set; }

        /// <summary>City that the address resides.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>Zip code that the address resides.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        /// <summary>Name for the building to be delivered to.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "buildingName")]
        public string BuildingName { get; set; }

        /// <summary>Number of the apartment unit to be delivered to.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "apartment")]
        public string Apartment { get; set; }

        /// <summary>Floor in the building to be delivered to.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "floor")]
        public string Floor { get; set; }

        /// <summary>Free-form special instructions to help orient the delivery driver.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }
    }
}
