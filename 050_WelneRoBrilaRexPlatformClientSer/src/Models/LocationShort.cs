/*
 * Pairs a location's summary with its status, an optional distance and an online-ordering flag,
 * all bound to JSON keys. Through ILocationShort, the getter returns the stored LocationInfoShort
 * itself. The setter first converts any ILocationInfoShort through LocationInfoShortMapper and
 * then stores it.
 */
using WelneRo.Framework.Client.Services.Platform.Locations;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class LocationShort : ILocationShort
    {
        [JsonProperty(PropertyName = "locationInfo")]
        public LocationInfoShort LocationInfo { get; set; }

        ILocationInfoShort ILocationShort.LocationInfo
        {
            get => LocationInfo;
            set => LocationInfo = LocationInfoShortMapper.ToPlatform<LocationInfoShort>(value);
        }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Distance is nullable, so a distance absent from the JSON stays null rather than reading
        /// as 0.
        /// </summary>
        [JsonProperty(PropertyName = "distance")]
        public double? Distance { get; set; }

        [JsonProperty(PropertyName = "supportOnlineOrdering")]
        public bool SupportOnlineOrdering { get; set; }

        public LocationShort()
        {
        }

        public LocationShort(LocationInfoShort locationInfo = default, string status = default, double? distance = default, bool supportOnlineOrdering = default)
        {
            LocationInfo = locationInfo;
            Status = status;
            Distance = distance;
            SupportOnlineOrdering = supportOnlineOrdering;
        }
    }
}
