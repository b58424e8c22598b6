namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Essential.Interfaces;
    using Newtonsoft.Json;

    /// <summary>
    /// Search-result entry that pairs short location details with a status, a distance and an
    /// online-ordering flag.
    /// </summary>
    public class LocationShort
    {
        /// <summary> Initializes a new instance of the LocationShort class. </summary>
        public LocationShort() {}
    
        /// <summary> Initializes a new instance of the LocationShort class. </summary>
        public LocationShort(LocationInfoShort locationInfo = default(LocationInfoShort), LocationStatus status = LocationStatus.Open, double? distance = default(double?), bool supportOnlineOrdering = default(bool))
        {
            // Status defaults to Open when not given, and Distance stays null.
            LocationInfo = locationInfo;
            Status = status;
            Distance = distance;
            SupportOnlineOrdering = supportOnlineOrdering;
        }
        
        /// <summary> Gets or sets the locationInfo. </summary>
        [JsonProperty(PropertyName = "locationInfo")]
        public LocationInfoShort LocationInfo { get; set; }
    
        /// <summary> Gets or sets the status. </summary>
        [JsonProperty(PropertyName = "status")]
        public LocationStatus Status { get; set; }
    
        /// <summary> Gets or sets the distance. </summary>
        [JsonProperty(PropertyName = "distance")]
        public double? Distance { get; set; }
    
        /// <summary> Gets or sets the supportOnlineOrdering. </summary>
        [JsonProperty(PropertyName = "supportOnlineOrdering")]
        public bool SupportOnlineOrdering { get; set; }
    }
}
