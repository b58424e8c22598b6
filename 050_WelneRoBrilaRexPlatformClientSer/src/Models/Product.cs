/*
 * Menu product model that serializes to JSON and implements IProductMenuItem; the interface's
 * Images property is bridged to the concrete Images type through ImagesMapper.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using WelneRo.Framework.Client.Services.Platform.Menu;
using WelneRo.Framework.Client.Services.Platform;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class Product : IProductMenuItem
    {
        /// <summary>
        /// Reading returns the stored concrete instance. Writing converts any IImages through
        /// ImagesMapper.ToPlatform&lt;Images&gt; and casts the result to Images before storing it.
        /// </summary>
        IImages IProductMenuItem.Images
        {
            get { return Images; }
            set { Images = (Images)WelneRo.Framework.Client.Services.Platform.ImagesMapper.ToPlatform<Images>(value); }
        }

        public Product() { }

        public Product(Images images = default(Images), string name = default(string), string description = default(string), double? calories = default(double?), double? cost = default(double?), IDictionary<string, string> extensions = default(IDictionary<string, string>))
        {
            this.Images = images;
            Name = name;
            Description = description;
            Calories = calories;
            Cost = cost;
            Extensions = extensions;
        }
        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }
        /// <summary>
        /// Free-form string pairs with no fixed keys; this stays null when the field is absent from
        /// the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }
    }
}
