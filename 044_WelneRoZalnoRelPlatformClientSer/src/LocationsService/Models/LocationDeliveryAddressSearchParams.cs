namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Newtonsoft.Json;

    /// <summary>
    /// Request body for finding locations that can deliver to a street address. StreetAddress, City
    /// and ZipCode are the only constructor parameters with no default value.
    /// </summary>
    public class LocationDeliveryAddressSearchParams
    {
        /// <summary> Initializes a new instance of the LocationDeliveryAddressSearchParams class. </summary>
        public LocationDeliveryAddressSearchParams() {}
    
        /// <summary> Initializes a new instance of the LocationDeliveryAddressSearchParams class. </summary>
        public LocationDeliveryAddressSearchParams(string streetAddress, string city, string zipCode, string addressCoordinate = default(string), long? radius = default(long?), UnitMode unitMode = UnitMode.Metric, DeliveryToAddressMode deliveryMode = DeliveryToAddressMode.Dispatch, TimeWantedMode timeWantedMode = TimeWantedMode.Asap, System.DateTime? timeWantedUtc = default(System.DateTime?), int page = default(int), int pageSize = default(int))
        {
            // Assignment order has no effect; each property is set independently of the others.
            AddressCoordinate = addressCoordinate;
            // Radius is nullable, so leaving it out sends null instead of 0.
            Radius = radius;
            // Unit, delivery and timing modes default to Metric, Dispatch and Asap when the caller
            // does not pick them.
            UnitMode = unitMode;
            DeliveryMode = deliveryMode;
            TimeWantedMode = timeWantedMode;
            // TimeWantedUtc stays null unless it is set, including when TimeWantedMode is Advance;
            // nothing here checks that the two agree.
            TimeWantedUtc = timeWantedUtc;
            StreetAddress = streetAddress;
            City = city;
            ZipCode = zipCode;
            // Page and PageSize default to 0 and are sent as given, with no range check here.
            Page = page;
            PageSize = pageSize;
        }
        
        /// <summary> Gets or sets the addressCoordinate. </summary>
        [JsonProperty(PropertyName = "addressCoordinate")]
        public string AddressCoordinate { get; set; }
    
        /// <summary> Gets or sets the radius. </summary>
        [JsonProperty(PropertyName = "radius")]
        public long? Radius { get; set; }
    
        /// <summary> Gets or sets the unitMode. </summary>
        [JsonProperty(PropertyName = "unitMode")]
        public UnitMode UnitMode { get; set; }
    
        /// <summary> Gets or sets the deliveryMode. </summary>
        [JsonProperty(PropertyName = "deliveryMode")]
        public DeliveryToAddressMode DeliveryMode { get; set; }
    
        /// <summary> Gets or sets the timeWantedMode. </summary>
        [JsonProperty(PropertyName = "timeWantedMode")]
        public TimeWantedMode TimeWantedMode { get; set; }
    
        /// <summary> Gets or sets the timeWantedUtc. </summary>
        [JsonProperty(PropertyName = "timeWantedUtc")]
        public System.DateTime? TimeWantedUtc { get; set; }
    
        /// <summary> Gets or sets the streetAddress. </summary>
        [JsonProperty(PropertyName = "streetAddress")]
        public string StreetAddress { get; set; }
    
        /// <summary> Gets or sets the city. </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }
    
        /// <summary> Gets or sets the zipCode. </summary>
        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }
    
        /// <summary> Gets or sets the page. </summary>
        [JsonProperty(PropertyName = "page")]
        public int Page { get; set; }
    
        /// <summary> Gets or sets the pageSize. </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int PageSize { get; set; }
    }
}
