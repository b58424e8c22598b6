using System.Collections.Generic;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Menu;
using Newtonsoft.Json;
using IImages = WelneRo.Framework.Client.Services.Platform.IImages;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Menu category. Description has no JsonProperty attribute, so it is serialised under the
    /// default property name.
    /// </summary>
    public class Category : ICategoryMenuItem
    {
        public string Description { get; set; }
        IImages ICategoryMenuItem.Images
        {
            // Images set through the interface are mapped into the platform Images type.
            get => Images; set => Images = ImagesMapper.ToPlatform<Images>(value);
        }

        /// <summary>
        /// Initializes a new instance of the Category class.
        /// </summary>
        public Category() {}

        /// <summary>
        /// Initializes a new instance of the Category class.
        /// </summary>
        public Category(Images images = default(Images), string name = default(string), IDictionary<string, string> extensions = default(IDictionary<string, string>))
        {
            Images = images;
            Name = name;
            Extensions = extensions;
        }

        /// <summary>
        /// Gets or sets the images associated with this category
        /// </summary>
        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }

        /// <summary>
        /// Gets or sets the name of this category
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the category definition extensions.
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }
    }
}
