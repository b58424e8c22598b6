/*
 * Models one node of a menu tree read from JSON. A node may carry a product, nested child items
 * and an extensions dictionary, and is exposed as IMenuItem. Child items are wrapped on read and
 * mapped through MenuItemMapper on write. Products are mapped through ProductMenuItemMapper on
 * write. The category view is built on the fly from this item's name, description and extensions.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Menu;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class MenuItem : IMenuItem
    {
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "product")]
        public Product Product { get; set; }

        IProductMenuItem IMenuItem.Product
        {
            get
            {
                var platformProductMenuItem = Product;
                if (platformProductMenuItem != null)
                {
                    // Reading the product through the interface changes the product. When its
                    // extensions are null or empty, it takes this item's Extensions dictionary,
                    // the same instance rather than a copy, and keeps it after the read.
                    if (platformProductMenuItem.Extensions == null || !platformProductMenuItem.Extensions.Any())
                    {
                        platformProductMenuItem.Extensions = Extensions;
                    }
                }
                return platformProductMenuItem;
            }
            set => Product = value != null ? ProductMenuItemMapper.ToPlatform<Product>(value) : null;
        }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }

        [JsonProperty(PropertyName = "items")]
        public IList<MenuItem> Items { get; set; }

        IList<IMenuItem> IMenuItem.Items
        {
            get => Items == null ? null : new List<IMenuItem>(Items);
            // Null input sets Items to null. Otherwise each child is mapped into a concrete
            // MenuItem and the results are collected into a new list.
            set => Items = value?.Select(menuItem => MenuItemMapper.ToPlatform<MenuItem>(menuItem)).ToList();
        }

        ICategoryMenuItem IMenuItem.Category
        {
            // A new Category is built on each read and shares this item's Extensions dictionary.
            // The setter copies only the name.
            get => new Category { Name = Name, Description = Description, Extensions = Extensions };

            set => Name = value?.Name;
        }

        public MenuItem()
        {
        }

        public MenuItem(string description = null, string id = null, string name = null, Product product = null, string type = null, IDictionary<string, string> extensions = null, IList<MenuItem> items = null)
        {
            Description = description;
            Id = id;
            Name = name;
            Product = product;
            Type = type;
            Extensions = extensions;
            Items = items;
        }
    }
}
