using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   A featured product. </summary>
    public class FeaturedProduct
    {
        /// <summary>   Initializes a new instance of the <see cref="FeaturedProduct" /> class. </summary>
        public FeaturedProduct()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="FeaturedProduct" /> class. </summary>
        /// <param name="id">                   Identifier for the featured product. </param>
        /// <param name="name">                 The name. </param>
        /// <param name="images">               The images. </param>
        /// <param name="dietaryTags">          The dietary tags. </param>
        /// <param name="dietaryHighlights">    The dietary highlights. </param>
        public FeaturedProduct(long id = default(long), string name = default(string), FeaturedProductImages images = default(FeaturedProductImages), IList<string> dietaryTags = default(IList<string>), IList<string> dietaryHighlights = default(IList<string>))
        {
            // The id is a long, like Product.Id, so it can be passed to ProductMethod unchanged.
            Id = id;
            Name = name;
            // Images is its own FeaturedProductImages type, although its shape matches
            // ProductImages; the two are not interchangeable.
            Images = images;
            // Tags and highlights are independent string lists, and either may be null.
            DietaryTags = dietaryTags;
            DietaryHighlights = dietaryHighlights;
        }

        /// <summary>   Gets or sets the identifier for the featured product. </summary>
        /// <value> The identifier object to which the API call/subscription applies. </value>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        /// <summary>   Gets or sets the name. </summary>
        /// <value> The name. </value>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>   Gets or sets the images. </summary>
        /// <value> The images. </value>
        [JsonProperty(PropertyName = "images")]
        public FeaturedProductImages Images { get; set; }

        /// <summary>   Gets or sets the dietary tags. </summary>
        /// <value> The dietary tags. </value>
        [JsonProperty(PropertyName = "dietaryTags")]
        public IList<string> DietaryTags { get; set; }

        /// <summary>   Gets or sets the dietary highlights. </summary>
        /// <value> The dietary highlights. </value>
        [JsonProperty(PropertyName = "dietaryHighlights")]
        public IList<string> DietaryHighlights { get; set; }
    }
}
