using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using WelneRo.Framework.Core.Services;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// A menu item in a combo bundle item
    /// </summary>
    public class BundleMenuItem : IBundleMenuItem
    {
        /// <summary>
        /// Images is converted through ToFramework on every read. Whether a null Images value is
        /// handled depends on that method.
        /// </summary>
        Framework.Core.Services.Images IBundleMenuItem.Images
        {
            get => Images.ToFramework();
        }

        /// <summary>
        /// A null SelectedModifiers list is exposed as empty, and each read builds a new list.
        /// </summary>
        IReadOnlyCollection<IBundleMenuItemModifier> IBundleMenuItem.SelectedModifiers =>
            SelectedModifiers?.Cast<IBundleMenuItemModifier>().ToList() ??
            new List<IBundleMenuItemModifier>();

        /// <summary>
        /// Nested Items may recurse to any depth. A null list is exposed as empty rather than as
        /// null.
        /// </summary>
        IReadOnlyCollection<IBundleMenuItem> IBundleMenuItem.Items =>
            Items?.Cast<IBundleMenuItem>().ToList() ?? new List<IBundleMenuItem>();

        /// <summary>
        /// Product is returned as the framework product interface without conversion, and may be
        /// null.
        /// </summary>
        Framework.Client.Services.Platform.Menu.IProductDetails IBundleMenuItem.Product => Product;

        /// <summary>
        /// Initializes a new instance of the BundleMenuItem class.
        /// </summary>
        public BundleMenuItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BundleMenuItem class.
        /// </summary>
        public BundleMenuItem(string id = default(string), string type = default(string), string name = default(string), double? calories = default(double?), double? cost = default(double?), Images images = default(Images), System.Collections.Generic.IDictionary<string, string> extensions = default(System.Collections.Generic.IDictionary<string, string>), string selectedSizeId = default(string), IList<BundleMenuItemModifier> selectedModifiers = default(System.Collections.Generic.IList<BundleMenuItemModifier>), ProductDetails product = default(ProductDetails), IList<BundleMenuItem> items = default(System.Collections.Generic.IList<BundleMenuItem>))
        {
            // All arguments are optional, and this class has no Validate method, so every field,
            // including Id, may be null.
            Id = id;
            Type = type;
            Name = name;
            Calories = calories;
            Cost = cost;
            Images = images;
            Extensions = extensions;
            SelectedSizeId = selectedSizeId;
            SelectedModifiers = selectedModifiers;
            Product = product;
            Items = items;
        }

        /// <summary>
        /// Gets or sets menu item identifier
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets type of menu item (e.g. product, collection, combo, bundle)
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets name of product item
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the amount of calories in a full serving of food
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }

        /// <summary>
        /// Gets or sets product price or modifier price. For product will be the
        /// default price unless size is specified for a product
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        /// <summary>
        /// Gets or sets product images
        /// </summary>
        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }

        /// <summary>
        /// Gets or sets product's extended properties
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }

        /// <summary>
        /// Gets or sets product size unique identifier
        /// </summary>
        [JsonProperty(PropertyName = "selectedSizeId")]
        public string SelectedSizeId { get; set; }

        /// <summary>
        /// Gets or sets product's selected modifier collection
        /// </summary>
        [JsonProperty(PropertyName = "selectedModifiers")]
        public IList<BundleMenuItemModifier> SelectedModifiers { get; set; }

        /// <summary>
        /// Gets or sets product's definition
        /// </summary>
        [JsonProperty(PropertyName = "product")]
        public ProductDetails Product { get; set; }

        /// <summary>
        /// Gets or sets product's nested items
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public IList<BundleMenuItem> Items { get; set; }
    }
}
