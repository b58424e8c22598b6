using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// The size chosen for a favourite product.
    /// </summary>
    public class FavoriteProductSize : IFavoriteProductSize
    {
        /// <summary>
        /// Initializes a new instance of the FavoriteProductSize class.
        /// </summary>
        public FavoriteProductSize()
        {
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
