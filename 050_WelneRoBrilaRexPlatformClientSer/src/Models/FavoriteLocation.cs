using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// The user's default location as the service returns it: the location is wrapped in
    /// LocationData.
    /// </summary>
    public class FavoriteLocation
    {
        [JsonProperty(PropertyName = "locationData")]
        public Location LocationData { get; set; }
    }
}
