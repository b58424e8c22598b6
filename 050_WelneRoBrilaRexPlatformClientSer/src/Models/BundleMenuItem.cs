using System.Collections.Generic;
using Newtonsoft.Json;
using System;
using WelneRo.Framework.Client;
using WelneRo.Framework.Client.Services.Platform;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Bundle menu item
    /// </summary>
    public class BundleMenuItem : IBundleMenuItem
    {
        /// <summary>
        /// Initializes a new instance of the BundleMenuItem class.
        /// </summary>
        public BundleMenuItem() { }

        /// <summary>
        /// Initializes a new instance of the BundleMenuItem class.
        /// </summary>
        /// <param name="id">Bundle menu item id</param>
        /// <param name="type">Bundle menu item type code</param>
        /// <param name="name">Bundle menu item name</param>
        /// <param name="calories">Bundle menu item calories</param>
        /// <param name="cost">Bundle menu item cost</param>
        /// <param name="images">Bundle menu item images</param>
        /// <param name="extensions">Bundle menu item extensions</param>
        /// <param name="selectedSizeId">Selected size id</param>
        /// <param name="selectedModifiers">Selected modifiers</param>
        /// <param name="items">Sub items</param>
        public BundleMenuItem(string id = default, string type = default, string name = default, double? calories = default, double? cost = default, Images images = default, System.Collections.Generic.IDictionary<string, string> extensions = default, string selectedSizeId = default, IList<BundleMenuItemModifier> selectedModifiers = default, IList<BundleMenuItem> items = default)
        {
            // The values are assigned as passed, with no copying or validation. Product has no
            // constructor parameter and is never set here.
            Id = id;
            Type = type;
            Name = name;
            Calories = calories;
            Cost = cost;
            Images = images;
            Extensions = extensions;
            SelectedSizeId = selectedSizeId;
            SelectedModifiers = selectedModifiers;
            Items = items;
        }

        /// <summary>
        /// Gets or sets bundle menu item id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets bundle menu item type code
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets bundle menu item name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets bundle menu item calories
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }

        /// <summary>
        /// Gets or sets bundle menu item cost
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        /// <summary>
        /// Gets or sets bundle menu item images
        /// </summary>
        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }

        /// <summary>
        /// Gets or sets bundle menu item extensions
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public System.Collections.Generic.IDictionary<string, string> Extensions { get; set; }

        /// <summary>
        /// Gets or sets selected size id
        /// </summary>
        [JsonProperty(PropertyName = "selectedSizeId")]
        public string SelectedSizeId { get; set; }

        /// <summary>
        /// Gets or sets selected modifiers
        /// </summary>
        [JsonProperty(PropertyName = "selectedModifiers")]
        public IList<BundleMenuItemModifier> SelectedModifiers { get; set; }

        /// <summary>
        /// Gets or sets sub items
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public IList<BundleMenuItem> Items { get; set; }

        /// <summary>
        /// Product details
        /// </summary>
        public WelneRo.Framework.Client.Services.Platform.Menu.IProductDetails Product { get; set; }

        /// <summary>
        /// Unlike the list members, there is no null check here, so a missing Images value is
        /// passed straight to ToFramework.
        /// </summary>
        WelneRo.Framework.Core.Services.Images IBundleMenuItem.Images => this.Images.ToFramework();

        /// <summary>
        /// A null SelectedModifiers gives an empty collection, and each read builds a new list. The
        /// cast holds because every element is a BundleMenuItemModifier, which implements
        /// IBundleMenuItemModifier.
        /// </summary>
        IReadOnlyCollection<IBundleMenuItemModifier> IBundleMenuItem.SelectedModifiers => this.SelectedModifiers?.Cast<IBundleMenuItemModifier>().ToList() ?? new List<IBundleMenuItemModifier>(); // Important, interface is member of class, so cast should be OK now

        /// <summary>
        /// Sub-items have the same element type as this class, so nested bundles are exposed
        /// through the interface on each read. Only this level is copied into a new list.
        /// </summary>
        IReadOnlyCollection<IBundleMenuItem> IBundleMenuItem.Items => this.Items?.Cast<IBundleMenuItem>().ToList() ?? new List<IBundleMenuItem>(); // Important, interface is member of class, so cast should be OK now
    }
}
