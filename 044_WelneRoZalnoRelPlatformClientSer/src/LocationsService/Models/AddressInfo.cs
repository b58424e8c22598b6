namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Address information
    /// </summary>
    public class AddressInfo
    {
        /// <summary>
        /// Initializes a new instance of the AddressInfo class.
        /// </summary>
        public AddressInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AddressInfo class.
        /// </summary>
        public AddressInfo(string street = default(string), string city = default(string), string zipCode = default(string), string addressCoordinate = default(string))
        {
            // Values are stored as given, with no trimming or validation.
            this.Street = street;
            this.City = city;
            this.ZipCode = zipCode;
            this.AddressCoordinate = addressCoordinate;
        }

        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }

        /// <summary>
        /// The coordinate is a string here, not a Coordinate object, so it can be passed straight
        /// to the string coordinate parameters of the search calls.
        /// </summary>
        [JsonProperty(PropertyName = "addressCoordinate")]
        public string AddressCoordinate { get; set; }

    }
}
