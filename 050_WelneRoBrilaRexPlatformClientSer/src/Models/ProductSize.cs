/*
 * Describes one size of a menu product as read from the platform's JSON, and hands the same Images
 * and Availability instances to IProductSize.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Menu;
using WelneRo.Framework.Client.Services.Platform;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class ProductSize : IProductSize
    {
        IImages IProductSize.Images => Images;
        IAvailability IProductSize.Availability => Availability;

        public ProductSize() { }

        /// <summary>
        /// All arguments are stored unchanged; isDefault falls back to false, and calories and cost
        /// to null.
        /// </summary>
        public ProductSize(string id = default(string), string name = default(string), double? calories = default(double?), string volume = default(string), bool isDefault = default(bool), double? cost = default(double?), Images images = default(Images), Availability availability = default(Availability))
        {
            Id = id;
            Name = name;
            Calories = calories;
            Volume = volume;
            IsDefault = isDefault;
            Cost = cost;
            Images = images;
            Availability = availability;
        }
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a size with no calorie figure reads as null rather than zero.
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }
        [JsonProperty(PropertyName = "volume")]
        public string Volume { get; set; }
        /// <summary>
        /// Plain bool: a missing isDefault field reads as false.
        /// </summary>
        [JsonProperty(PropertyName = "isDefault")]
        public bool IsDefault { get; set; }
        /// <summary>
        /// Null means no price was given, which is not the same as a cost of 0.
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }
        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }
        [JsonProperty(PropertyName = "availability")]
        public Availability Availability { get; set; }
    }
}
