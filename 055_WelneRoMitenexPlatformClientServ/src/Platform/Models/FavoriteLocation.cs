using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A store the user marked as favourite or default, with its details.
    /// </summary>
    public class FavoriteLocation
    {
        /// <summary>
        /// Initializes a new instance of the FavoriteLocation class.
        /// </summary>
        public FavoriteLocation()
        {
        }

        [JsonProperty(PropertyName = "locationData")]
        public Location LocationData { get; set; }
    }
}
