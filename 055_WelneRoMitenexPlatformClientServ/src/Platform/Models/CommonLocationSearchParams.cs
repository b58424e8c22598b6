using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Locations;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Search by Location address, zipcode, state, city..etc.
    ///
    /// If you are looking for a specific location use, "storeId" or "channelId" if
    /// the store has a channelId.  This will return simple location details for the
    /// store.
    ///
    /// If you are looking for a specific location and would like the full location
    /// details such as the  Open/Close hours for each day of the week, use
    /// "storeIdentifier". Example: {your domain}/locations/get?storeIdentifier=06111
    /// </summary>
    public class CommonLocationSearchParams : ICommonLocationSearchParams
    {
        /// <summary>
        /// Mitenex is overriding to add a new field that changes
        /// the default behavior of the Location Search service.
        /// A store that does not have a lat/lon (offline) will be
        /// filtered out by default on Location Searches the consumer.
        /// The overriding value will instead return the offline locations.
        /// Defaults to false.
        /// </summary>
        public bool IncludeOfflineLocations { get; set; } = false;

        /// <summary>
        /// Initializes a new instance of the CommonLocationSearchParams class.
        /// </summary>
        public CommonLocationSearchParams() { }

        /// <summary>
        /// Initializes a new instance of the CommonLocationSearchParams class.
        /// </summary>
        public CommonLocationSearchParams(string search = default(string), IList<string> supportedDeliveryModes = default(IList<string>), string userCoordinate = default(string), string unitMode = default(string), int page = default(int), int pageSize = default(int))
        {
            // Page and pageSize default to 0 through this constructor, not to the page size of 10
            // described below. Pass them explicitly if paging matters.
            Search = search;
            SupportedDeliveryModes = supportedDeliveryModes;
            UserCoordinate = userCoordinate;
            UnitMode = unitMode;
            Page = page;
            PageSize = pageSize;
        }

        /// <summary>
        /// Gets or sets string used for search (address or location name).
        /// </summary>
        [JsonProperty(PropertyName = "search")]
        public string Search { get; set; }

        /// <summary>
        /// Gets or sets supported delivery modes Allowed values: local, regional, curbside.
        /// </summary>
        [JsonProperty(PropertyName = "supportedDeliveryModes")]
        public IList<string> SupportedDeliveryModes { get; set; }

        /// <summary>
        /// Gets or sets the coordinate of the user to return distance from this
        /// coordinate and geocode exact location in the search string.
        /// </summary>
        [JsonProperty(PropertyName = "userCoordinate")]
        public string UserCoordinate { get; set; }

        /// <summary>
        /// Gets or sets the unit of measurement Allowed values: imperial, metric.
        /// </summary>
        [JsonProperty(PropertyName = "unitMode")]
        public string UnitMode { get; set; }

        /// <summary>
        /// Gets or sets the current page number to return (for paging).
        /// </summary>
        [JsonProperty(PropertyName = "page")]
        public int Page { get; set; }

        /// <summary>
        /// Gets or sets the size of each page to return (for paging) (Default
        /// value is 10).
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int PageSize { get; set; }
    }
}
