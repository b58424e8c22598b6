using System.Collections.Generic;
using WelneRo.Framework.Client.Services.Platform.Locations;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Object containing information about the locations to search for and how the locations should be returned.
    /// </summary>
    public class CommonLocationSearchParams : ICommonLocationSearchParams
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommonLocationSearchParams" /> class.
        /// </summary>
        public CommonLocationSearchParams()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommonLocationSearchParams" /> class.
        /// </summary>
        /// <param name="search">Free form search string.</param>
        /// <param name="includeOfflineLocations">A flag indicating whether offline locations are to be included in the search, or only online locations.</param>
        /// <param name="supportedDeliveryModes">A flag indicating whether or not locations with specific delivery modes should be returned.</param>
        /// <param name="userCoordinate">The coordinate representing the users currently searched position that will be used to calculate the distance to locations.</param>
        /// <param name="unitMode">Unit of measure for distance (imperial or metric).</param>
        /// <param name="page">The current page of search results to return.</param>
        /// <param name="pageSize">The number of locations on each page.</param>
        public CommonLocationSearchParams(string search = null, bool includeOfflineLocations = false, IList<string> supportedDeliveryModes = null, string userCoordinate = null, string unitMode = null, int page = 0, int pageSize = 0)
        {
            // Page and PageSize default to 0 when not given. UserCoordinate is a plain string and
            // is not checked here.
            Search = search;
            IncludeOfflineLocations = includeOfflineLocations;
            SupportedDeliveryModes = supportedDeliveryModes;
            UserCoordinate = userCoordinate;
            UnitMode = unitMode;
            Page = page;
            // A PageSize of 0 is sent as-is; this class does not enforce any minimum.
            PageSize = pageSize;
        }

        ///<summary>
        /// Free form search string.
        /// </summary>
        [JsonProperty("search")]
        public string Search { get; set; }

        ///<summary>
        /// A flag indicating whether offline locations are to be included in the search, or only online locations.
        /// </summary>
        [JsonProperty("includeOfflineLocations")]
        public bool IncludeOfflineLocations { get; set; }

        ///<summary>
        /// A flag indicating whether or not locations with specific delivery modes should be returned.
        /// </summary>
        [JsonProperty("supportedDeliveryModes")]
        public IList<string> SupportedDeliveryModes { get; set; }

        ///<summary>
        /// The coordinate representing the users currently searched position that will be used to calculate the distance to locations.
        /// </summary>
        [JsonProperty("userCoordinate")]
        public string UserCoordinate { get; set; }

        ///<summary>
        /// Unit of measure for distance (imperial or metric).
        /// </summary>
        [JsonProperty("unitMode")]
        public string UnitMode { get; set; }

        ///<summary>
        /// The current page of search results to return.
        /// </summary>
        [JsonProperty("page")]
        public int Page { get; set; }

        ///<summary>
        /// The number of locations on each page.
        /// </summary>
        [JsonProperty("pageSize")]
        public int PageSize { get; set; }
    }
}
