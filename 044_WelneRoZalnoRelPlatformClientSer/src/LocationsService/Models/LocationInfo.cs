namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Essential.Interfaces;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Full location record. It carries the same core fields as LocationInfoShort plus address,
    /// web, date and accuracy details.
    /// </summary>
    public class LocationInfo
    {
        /// <summary> Initializes a new instance of the LocationInfo class. </summary>
        public LocationInfo() {}
    
        /// <summary> Initializes a new instance of the LocationInfo class. </summary>
        public LocationInfo(string addressExtended = default(string), string continent = default(string), string webSite = default(string), string orderUrl = default(string), string menuUrl = default(string), string openDate = default(string), string reopenDate = default(string), double? accuracyScore = default(double?), long restaurantId = default(long), string externalId = default(string), string name = default(string), string latitude = default(string), string longitude = default(string), string address = default(string), string zipCode = default(string), string city = default(string), string state = default(string), string country = default(string), string phoneNumber = default(string), IList<WorkHours> workHours = default(IList<WorkHours>), IList<WorkHours> dispatchWorkHours = default(IList<WorkHours>), IList<WorkHours> specialWorkHours = default(IList<WorkHours>), int utcOffset = default(int))
        {
            // Every argument is optional, so any field left out stays null or 0.
            AddressExtended = addressExtended;
            Continent = continent;
            WebSite = webSite;
            OrderUrl = orderUrl;
            MenuUrl = menuUrl;
            // OpenDate and ReopenDate are kept as raw strings and are never parsed into dates
            // here.
            OpenDate = openDate;
            ReopenDate = reopenDate;
            // AccuracyScore is nullable, so a missing score stays null instead of becoming 0.
            AccuracyScore = accuracyScore;
            RestaurantId = restaurantId;
            ExternalId = externalId;
            Name = name;
            // Latitude and Longitude are strings; callers must parse them before doing any
            // arithmetic.
            Latitude = latitude;
            Longitude = longitude;
            Address = address;
            ZipCode = zipCode;
            City = city;
            State = state;
            Country = country;
            PhoneNumber = phoneNumber;
            // The three hour lists are independent and may each be null. They are not merged or
            // checked against one another here.
            WorkHours = workHours;
            DispatchWorkHours = dispatchWorkHours;
            SpecialWorkHours = specialWorkHours;
            // UtcOffset is a plain int with no unit given in this code, and it defaults to 0 when
            // not supplied.
            UtcOffset = utcOffset;
        }
        
        /// <summary> Gets or sets the addressExtended. </summary>
        [JsonProperty(PropertyName = "addressExtended")]
        public string AddressExtended { get; set; }
    
        /// <summary> Gets or sets the continent. </summary>
        [JsonProperty(PropertyName = "continent")]
        public string Continent { get; set; }
    
        /// <summary> Gets or sets the webSite. </summary>
        [JsonProperty(PropertyName = "webSite")]
        public string WebSite { get; set; }
    
        /// <summary> Gets or sets the orderUrl. </summary>
        [JsonProperty(PropertyName = "orderUrl")]
        public string OrderUrl { get; set; }
    
        /// <summary> Gets or sets the menuUrl. </summary>
        [JsonProperty(PropertyName = "menuUrl")]
        public string MenuUrl { get; set; }
    
        /// <summary> Gets or sets the openDate. </summary>
        [JsonProperty(PropertyName = "openDate")]
        public string OpenDate { get; set; }
    
        /// <summary> Gets or sets the reopenDate. </summary>
        [JsonProperty(PropertyName = "reopenDate")]
        public string ReopenDate { get; set; }
    
        /// <summary> Gets or sets the accuracyScore. </summary>
        [JsonProperty(PropertyName = "accuracyScore")]
        public double? AccuracyScore { get; set; }
    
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
