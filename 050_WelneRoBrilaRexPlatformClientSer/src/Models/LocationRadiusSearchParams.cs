/*
 * Carries the criteria for a radius search of locations and is serialized under camelCase keys as
 * ILocationRadiusSearchParams. The criteria are a center coordinate string, a radius, an offline
 * flag, delivery-mode filters, a user coordinate, a unit mode and paging. The properties are
 * plain, so the object is filled through the setters or in one call to the constructor.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class LocationRadiusSearchParams : ILocationRadiusSearchParams
    {
        /// <summary>
        /// The center is a single string, and this type neither parses it nor checks its form.
        /// </summary>
        [JsonProperty(PropertyName = "centerCoordinate")]
        public string CenterCoordinate { get; set; }

        [JsonProperty(PropertyName = "radius")]
        public long Radius { get; set; }

        [JsonProperty(PropertyName = "includeOfflineLocations")]
        public bool IncludeOfflineLocations { get; set; }

        [JsonProperty(PropertyName = "supportedDeliveryModes")]
        public IList<string> SupportedDeliveryModes { get; set; }

        [JsonProperty(PropertyName = "userCoordinate")]
        public string UserCoordinate { get; set; }

        [JsonProperty(PropertyName = "unitMode")]
        public string UnitMode { get; set; }

        [JsonProperty(PropertyName = "page")]
        public int Page { get; set; }

        [JsonProperty(PropertyName = "pageSize")]
        public int PageSize { get; set; }

        public LocationRadiusSearchParams()
        {
        }

        /// <summary>
        /// Only centerCoordinate is required, and the rest fall back to 0, false or null. A call
        /// with just a coordinate yields Radius 0, IncludeOfflineLocations false, Page 0 and
        /// PageSize 0.
        /// </summary>
        public LocationRadiusSearchParams(string centerCoordinate, long radius = default, bool includeOfflineLocations = default, IList<string> supportedDeliveryModes = default, string userCoordinate = default, string unitMode = default, int page = default, int pageSize = default)
        {
            CenterCoordinate = centerCoordinate;
            Radius = radius;
            IncludeOfflineLocations = includeOfflineLocations;
            SupportedDeliveryModes = supportedDeliveryModes;
            UserCoordinate = userCoordinate;
            UnitMode = unitMode;
            Page = page;
            PageSize = pageSize;
        }
    }
}
