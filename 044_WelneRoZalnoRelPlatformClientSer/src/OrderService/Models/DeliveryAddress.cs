namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents an address for delivery orders.
    /// </summary>
    public class DeliveryAddress
    {
        /// <summary>
        /// Initializes a new instance of the DeliveryAddress class.
        /// </summary>
        public DeliveryAddress()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the DeliveryAddress class.
        /// </summary>
        /// <param name="streetAddress">The street address.</param>
        /// <param name="city">The city.</param>
        /// <param name="zipCode">The zip code.</param>
        public DeliveryAddress(string streetAddress, string city, string zipCode, long id = default(long), string building = default(string), string apartment = default(string), string floor = default(string), string phoneNumber = default(string), string specialInstructions = default(string), bool isDefault = default(bool))
        {
            // The three address parts required by position are not checked for null here. Id and
            // IsDefault keep their defaults of 0 and false unless they are set.
            Id = id;
            Building = building;
            StreetAddress = streetAddress;
            City = city;
            ZipCode = zipCode;
            Apartment = apartment;
            Floor = floor;
            PhoneNumber = phoneNumber;
            SpecialInstructions = specialInstructions;
            IsDefault = isDefault;
        }
    
        /// <summary>
        /// Gets or sets . This is only returned when doing a Get Account
        /// request. Will be omitted otherwise.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }
    
        /// <summary>
        /// Gets or sets building name.
        /// </summary>
        [JsonProperty(PropertyName = "building")]
        public string Building { get; set; }
    
        /// <summary>
        /// Gets or sets the street address.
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
        /// Gets or sets apartment number.
        /// </summary>
        [JsonProperty(PropertyName = "apartment")]
        public string Apartment { get; set; }
    
        /// <summary>
        /// Gets or sets floor number.
        /// </summary>
        [JsonProperty(PropertyName = "floor")]
        public string Floor { get; set; }
    
        /// <summary>
        /// Gets or sets the phone number of the delivery customer.
        /// </summary>
        [JsonProperty(PropertyName = "phoneNumber")]
        public string PhoneNumber { get; set; }
    
        /// <summary>
        /// Gets or sets the special instructions for the delivery driver.
        /// </summary>
        [JsonProperty(PropertyName = "specialInstructions")]
        public string SpecialInstructions { get; set; }
    
        /// <summary>
        /// Gets or sets . This is only returned when doing a Get Account
        /// request. Will be omitted otherwise.
        /// </summary>
        [JsonProperty(PropertyName = "isDefault")]
        public bool IsDefault { get; set; }
    }
}
