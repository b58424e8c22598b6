namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Menu;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Menu item.
    /// </summary>
    public partial class MenuItem : IMenuItem
    {
        /// <summary>
        /// Gets or sets the Name property.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Description property.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Name and Description above have no JsonProperty attribute, so JSON reads and writes them
        /// under the property names themselves.
        /// </summary>
        IProductMenuItem IMenuItem.Product
        {
            get => Product;
            // A null value is stored as null without calling the mapper. Anything else is
            // converted to the platform Product type.
            set => Product = value != null ? ProductMenuItemMapper.ToPlatform<Product>(value) : null;
        }

        IList<IMenuItem> IMenuItem.Items
        {
            // Returns a copy of the list; the child items are shared with Items. When Items is
            // null, null is returned.
            get => Items != null ? new List<IMenuItem>(Items) : null;
            // Each child is mapped to a platform MenuItem, which may in turn hold its own Items. A
            // null value clears Items to null.
            set => Items = value?.Select(menuItem => MenuItemMapper.ToPlatform<MenuItem>(menuItem)).ToList();
        }

        ICategoryMenuItem IMenuItem.Category
        {
            get => Category;
            // A null value stays null. Anything else is converted to the platform Category through
            // the mapper.
            set => Category = value != null ? CategoryMenuItemMapper.ToPlatform<Category>(value) : null;
        }

        /// <summary>
        /// Initializes a new instance of the MenuItem class.
        /// </summary>
        public MenuItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the MenuItem class.
        /// </summary>
        /// <param name="id">Gets or sets the Id property.</param>
        /// <param name="type">Gets or sets the Type property.</param>
        /// <param name="category">Gets or sets the Category property.
        /// </param>
        /// <param name="product">Gets or sets the Product property.
        /// </param>
        /// <param name="items">Gets or sets the Items property.</param>
        public MenuItem(
            string id = default,
            string type = default,
            Category category = default,
            Product product = default,
            IList<MenuItem> items = default)
        {
            // Arguments are stored without copying, so the Items list is shared with the caller.
            Id = id;
            Type = type;
            Category = category;
            Product = product;
            Items = items;
        }

        /// <summary>
        /// Gets or sets the Id property.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets the Type property.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the Category property.
        /// </summary>
        [JsonProperty(PropertyName = "category")]
        public Category Category { get; set; }

        /// <summary>
        /// Gets or sets the Product property.
        /// </summary>
        [JsonProperty(PropertyName = "product")]
        public Product Product { get; set; }

        /// <summary>
        /// Gets or sets the Items property.
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public IList<MenuItem> Items { get; set; }
    }
}
