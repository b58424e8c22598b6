namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    using Newtonsoft.Json;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using WelneRo.Framework.Client;
    using WelneRo.Framework.Client.Services.Platform.ComboBundles;

    /// <summary>
    /// Bundle item
    /// </summary>
    public class BundleItem : IBundleItem
    {
        /// <summary>
        /// Initializes a new instance of the BundleItem class.
        /// </summary>
        public BundleItem() { }

        /// <summary>
        /// Initializes a new instance of the BundleItem class.
        /// </summary>
        /// <param name="name">Item display name</param>
        /// <param name="availableItems">Available items</param>
        /// <param name="selectedItem">Selected Item</param>
        public BundleItem(string name = default, IList<BundleMenuItem> availableItems = default, BundleMenuItem selectedItem = default)
        {
            // Every argument defaults, so leaving out a value gives the same object as the
            // parameterless constructor. A null available list is stored as null.
            Name = name;
            AvailableItems = availableItems;
            SelectedItem = selectedItem;
        }

        /// <summary>
        /// Gets or sets item display name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets available items
        /// </summary>
        [JsonProperty(PropertyName = "availableItems")]
        public IList<BundleMenuItem> AvailableItems { get; set; }

        /// <summary>
        /// Gets or sets selected Item
        /// </summary>
        [JsonProperty(PropertyName = "selectedItem")]
        public BundleMenuItem SelectedItem { get; set; }

        /// <summary>
        /// This is a fresh copy on each access, and a null AvailableItems gives an empty
        /// collection. The cast holds because the list is typed as BundleMenuItem, which implements
        /// IBundleMenuItem.
        /// </summary>
        IReadOnlyCollection<IBundleMenuItem> IBundleItem.AvailableItems => this.AvailableItems?.Cast<IBundleMenuItem>().ToList() ?? new List<IBundleMenuItem>();

        /// <summary>
        /// This passes the same reference through with no copy, so a null SelectedItem stays null
        /// through the interface.
        /// </summary>
        IBundleMenuItem IBundleItem.SelectedItem => this.SelectedItem;

        /// <summary>
        /// Gets or sets additional data/metadata/configuration
        /// </summary>
        public IDictionary<string, string> Extensions { get; set; }
    }
}
