namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Essential.Interfaces;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Smaller form of LocationInfo used inside LocationShort. If a field is renamed here, the
    /// matching JSON name in LocationInfo must change too, or the two shapes will stop matching.
    /// </summary>
    public class LocationInfoShort
    {
        /// <summary> Initializes a new instance of the LocationInfoShort class. </summary>
        public LocationInfoShort() {}
    
        /// <summary> Initializes a new instance of the LocationInfoShort class. </summary>
        public LocationInfoShort(long restaurantId = default(long), string externalId = default(string), string name = default(string), string latitude = default(string), string longitude = default(string), string address = default(string), string zipCode = default(string), string city = default(string), string state = default(string), string country = default(string), string phoneNumber = default(string), IList<WorkHours> workHours = default(IList<WorkHours>), IList<WorkHours> dispatchWorkHours = default(IList<WorkHours>), IList<WorkHours> specialWorkHours = default(IList<WorkHours>), int utcOffset = default(int))
        {
            // All arguments are optional. RestaurantId defaults to 0, so 0 can mean an id that was
            // never set.
            RestaurantId = restaurantId;
            ExternalId = externalId;
            Name = name;
            Latitude = latitude;
            Longitude = longitude;
            Address = address;
            ZipCode = zipCode;
            City = city;
            State = state;
            Country = country;
            PhoneNumber = phoneNumber;
            // WorkHours, DispatchWorkHours and SpecialWorkHours are stored as the references
            // passed in and stay null when omitted.
            WorkHours = workHours;
            DispatchWorkHours = dispatchWorkHours;
            SpecialWorkHours = specialWorkHours;
            UtcOffset = utcOffset;
        }
        
        /// <summary> Gets or sets the restaurantId. </summary>
        [JsonProperty(PropertyName = "restaurantId")]
        public long RestaurantId { get; set; }
    
        /// <summary> Gets or sets the externalId. </summary>
        [JsonProperty(PropertyName = "externalId")]
        public string ExternalId { get; set; }
    
        /// <summary> Gets or sets the name. </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    
        /// <summary> Gets or sets the latitude. </summary>
        [JsonProperty(PropertyName = "latitude")]
        public string Latitude { get; set; }
    
        /// <summary> Gets or sets the longitude. </summary>
        [JsonProperty(PropertyName = "longitude")]
        public string Longitude { get; set; }
    
        /// <summary> Gets or sets the address. </summary>
        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }
    
        /// <summary> Gets or sets the zipCode. </summary>
        [JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }
    
        /// <summary> Gets or sets the city. </summary>
        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }
    
        /// <summary> Gets or sets the state. </summary>
        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }
    
        /// <summary> Gets or sets the country. </summary>
        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }
    
        /// <summary> Gets or sets the phoneNumber. </summary>
        [JsonProperty(PropertyName = "phoneNumber")]
        public string PhoneNumber { get; set; }
    
        /// <summary> Gets or sets the workHours. </summary>
        [JsonProperty(PropertyName = "workHours")]
        public IList<WorkHours> WorkHours { get; set; }
    
        /// <summary> Gets or sets the dispatchWorkHours. </summary>
        [JsonProperty(PropertyName = "dispatchWorkHours")]
        public IList<WorkHours> DispatchWorkHours { get; set; }
    
        /// <summary> Gets or sets the specialWorkHours. </summary>
        [JsonProperty(PropertyName = "specialWorkHours")]
        public IList<WorkHours> SpecialWorkHours { get; set; }
    
        /// <summary> Gets or sets the utcOffset. </summary>
        [JsonProperty(PropertyName = "utcOffset")]
        public int UtcOffset { get; set; }
    }
}
