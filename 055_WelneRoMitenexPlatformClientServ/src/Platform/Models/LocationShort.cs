namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Locations;
    using Newtonsoft.Json;

    /// <summary>
    /// The short model for a location.
    /// </summary>
    public partial class LocationShort : ILocationShort
    {
        /// <summary>
        /// Exposes the platform LocationInfoShort through the framework interface.
        /// </summary>
        ILocationInfoShort ILocationShort.LocationInfo
        {
            // The getter returns the stored object itself, so callers share it.
            get => LocationInfo;
            // Assignments are converted to the platform LocationInfoShort through the mapper, so
            // the stored value always has the concrete type that is serialized.
            set => LocationInfo = LocationInfoShortMapper.ToPlatform<LocationInfoShort>(value);
        }

        /// <summary>
        /// Initializes a new instance of the LocationShort class.
        /// </summary>
        public LocationShort()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LocationShort class.
        /// </summary>
        /// <param name="locationInfo">Gets or sets the LocationInfo property.
        /// </param>
        /// <param name="status">Gets or sets the Status property.</param>
        /// <param name="distance">Gets or sets the Distance property.</param>
        /// <param name="supportOnlineOrdering">Gets or sets the
        /// SupportOnlineOrdering property.</param>
        public LocationShort(LocationInfoShort locationInfo = default, string status = default, double? distance = default, bool supportOnlineOrdering = default)
        {
            // Values are stored as given. Distance stays null when omitted, while
            // SupportOnlineOrdering defaults to false.
            LocationInfo = locationInfo;
            Status = status;
            Distance = distance;
            SupportOnlineOrdering = supportOnlineOrdering;
        }

        /// <summary>
        /// Gets or sets the LocationInfo property.
        /// </summary>
        [JsonProperty(PropertyName = "locationInfo")]
        public LocationInfoShort LocationInfo { get; set; }

        /// <summary>
        /// Gets or sets the Status property.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Gets or sets the Distance property.
        /// </summary>
        [JsonProperty(PropertyName = "distance")]
        public double? Distance { get; set; }

        /// <summary>
        /// Gets or sets the SupportOnlineOrdering property.
        /// </summary>
        [JsonProperty(PropertyName = "supportOnlineOrdering")]
        public bool SupportOnlineOrdering { get; set; }
    }
}
