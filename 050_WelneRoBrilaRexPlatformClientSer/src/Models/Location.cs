using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Store location. Distance is nullable and stays null when the location did not come from a
    /// distance search.
    /// </summary>
    public class Location : WelneRo.Framework.Client.Services.Platform.Locations.ILocation
    {
        /// <summary>Location Info</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "locationInfo")]
        public LocationInfo LocationInfo { get; set; }

        /// <summary>Location amenities</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "locationAmenities")]
        public LocationAmenities LocationAmenities { get; set; }

        /// <summary>Description of the location</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>Tags for the location</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "tags")]
        public System.Collections.Generic.IList<string> Tags { get; set; }

        /// <summary>Custom fields for the location.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "customFields")]
        public System.Collections.Generic.IList<CustomField> CustomFields { get; set; }

        /// <summary>Status of the location.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>Distance from searching.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "distance")]
        public double? Distance { get; set; }

        /// <summary>Supports online ordering.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportOnlineOrdering")]
        public bool SupportOnlineOrdering { get; set; }
        /// <summary>Location Info</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ILocationInfo WelneRo.Framework.Client.Services.Platform.Locations.ILocation.LocationInfo
        {
            get { return this.LocationInfo; }
            // LocationInfo and LocationAmenities set through the interface are converted to the
            // concrete types; the getters hand back the stored instances themselves.
            set { this.LocationInfo = WelneRo.Framework.Client.Services.Platform.Locations.LocationInfoMapper.ToPlatform<LocationInfo>(value); }
        }
        /// <summary>Location amenities</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ILocationAmenities WelneRo.Framework.Client.Services.Platform.Locations.ILocation.LocationAmenities
        {
            get { return this.LocationAmenities; }
            set { this.LocationAmenities = WelneRo.Framework.Client.Services.Platform.Locations.LocationAmenitiesMapper.ToPlatform<LocationAmenities>(value); }
        }
        /// <summary>Custom fields for the location.</summary>
        System.Collections.Generic.IList<WelneRo.Framework.Client.Services.Platform.Locations.ICustomField> WelneRo.Framework.Client.Services.Platform.Locations.ILocation.CustomFields
        {
            // Copy of CustomFields, or null if CustomFields is null.
            get { return this.CustomFields == null ? null : new System.Collections.Generic.List<WelneRo.Framework.Client.Services.Platform.Locations.ICustomField>(this.CustomFields); }
            // Unlike the favourite-product setters, null elements are passed straight to the
            // mapper here rather than kept as null entries.
            set { this.CustomFields = value == null ? null : value.Select((WelneRo.Framework.Client.Services.Platform.Locations.ICustomField valueTmp3) => WelneRo.Framework.Client.Services.Platform.Locations.CustomFieldMapper.ToPlatform<CustomField>(valueTmp3)).ToList(); }
        }

        /// <summary>
        /// Initializes a new instance of the Location class.
        /// </summary>
        public Location() { }

        /// <summary>
        /// Initializes a new instance of the Location class.
        /// </summary>
        /// <param name="locationInfo">Location Info</param>
        /// <param name="locationAmenities">Location amenities</param>
        /// <param name="description">Description of the location</param>
        /// <param name="tags">Tags for the location</param>
        /// <param name="customFields">Custom fields for the location.</param>
        /// <param name="status">Status of the location.</param>
        /// <param name="distance">Distance from searching.</param>
        /// <param name="supportOnlineOrdering">Supports online ordering.</param>
        public Location(LocationInfo locationInfo = default(LocationInfo), LocationAmenities locationAmenities = default(LocationAmenities), string description = default(string), System.Collections.Generic.IList<string> tags = default(System.Collections.Generic.IList<string>), System.Collections.Generic.IList<CustomField> customFields = default(System.Collections.Generic.IList<CustomField>), string status = default(string), double? distance = default(double?), bool supportOnlineOrdering = default(bool))
        {
            LocationInfo = locationInfo;
            LocationAmenities = locationAmenities;
            Description = description;
            Tags = tags;
            CustomFields = customFields;
            Status = status;
            Distance = distance;
            SupportOnlineOrdering = supportOnlineOrdering;
        }
    }
}
