/*
 * Carries the criteria for a search of locations inside a rectangular area, serialized under
 * camelCase keys as ILocationRectangleSearchParams. One Coordinates string takes the place of a
 * center and radius. The filters and paging fields match the radius search.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class LocationRectangleSearchParams : ILocationRectangleSearchParams
    {
        /// <summary>
        /// The whole area travels in this one string, and this type does not parse or check its
        /// form.
        /// </summary>
        [JsonProperty(PropertyName = "coordinates")]
        public string Coordinates { get; set; }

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

        public LocationRectangleSearchParams()
        {
        }

        /// <summary>
        /// Only coordinates is required. A call with just coordinates leaves
        /// IncludeOfflineLocations false, Page and PageSize 0, and the lists and strings null.
        /// </summary>
        public LocationRectangleSearchParams(string coordinates, bool includeOfflineLocations = default, IList<string> supportedDeliveryModes = default, string userCoordinate = default, string unitMode = default, int page = default, int pageSize = default)
        {
            Coordinates = coordinates;
            IncludeOfflineLocations = includeOfflineLocations;
            SupportedDeliveryModes = supportedDeliveryModes;
            UserCoordinate = userCoordinate;
            UnitMode = unitMode;
            Page = page;
            PageSize = pageSize;
        }
    }
}
