namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// One entry in the user's favorites. IsDefault marks the entry chosen through
    /// SetDefaultLocation.
    /// </summary>
    public class FavoriteLocation
    {
        /// <summary>
        /// Initializes a new instance of the FavoriteLocation class.
        /// </summary>
        public FavoriteLocation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the FavoriteLocation class.
        /// </summary>
        public FavoriteLocation(long restaurantId = default(long), string restaurantName = default(string), bool isDefault = default(bool))
        {
            // The parameterless defaults give id 0 and IsDefault false.
            this.RestaurantId = restaurantId;
            this.RestaurantName = restaurantName;
            this.IsDefault = isDefault;
        }

        [JsonProperty(PropertyName = "restaurantId")]
        public long RestaurantId { get; set; }

        [JsonProperty(PropertyName = "restaurantName")]
        public string RestaurantName { get; set; }

        /// <summary>
        /// A missing field deserializes as false.
        /// </summary>
        [JsonProperty(PropertyName = "isDefault")]
        public bool IsDefault { get; set; }

    }
}
