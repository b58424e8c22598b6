using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   A category. </summary>
    public class Category
    {
        /// <summary>   Initializes a new instance of the <see cref="Category" /> class. </summary>
        public Category()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="Category" /> class. </summary>
        /// <param name="id">               Identifier for the category. </param>
        /// <param name="name">             The name. </param>
        /// <param name="description">      The description. </param>
        /// <param name="categories">       The categories. </param>
        /// <param name="items">            The items. </param>
        public Category(string id = default(string), string name = default(string), string description = default(string), IList<Category> categories = default(IList<Category>), IList<Product> items = default(IList<Product>))
        {
            // The category id is a string, while product ids are longs.
            Id = id;
            Name = name;
            Description = description;
            // Categories hold subcategories recursively, so a menu is a tree that callers must
            // walk to reach every product.
            Categories = categories;
            // Items may be null in a category that only contains subcategories, or holds no
            // products.
            Items = items;
        }

        /// <summary>   Gets or sets the identifier for the category. </summary>
        /// <value> The identifier object to which the API call/subscription applies. </value>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>   Gets or sets the name. </summary>
        /// <value> The name. </value>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>   Gets or sets the description. </summary>
        /// <value> The description. </value>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>   Gets or sets the categories. </summary>
        /// <value> The categories. </value>
        [JsonProperty(PropertyName = "categories")]
        public IList<Category> Categories { get; set; }

        /// <summary>   Gets or sets the items. </summary>
        /// <value> The items. </value>
        [JsonProperty(PropertyName = "items")]
        public IList<Product> Items { get; set; }
    }
}
