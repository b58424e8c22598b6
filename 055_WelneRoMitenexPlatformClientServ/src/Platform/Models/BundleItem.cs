using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Bundle item menu item
    /// </summary>
    public class BundleItem : IBundleItem
    {
        /// <summary>
        /// A null AvailableItems list is exposed as empty, and each read returns a new copy.
        /// </summary>
        IReadOnlyCollection<IBundleMenuItem> IBundleItem.AvailableItems =>
            AvailableItems?.Cast<IBundleMenuItem>().ToList() ?? new List<IBundleMenuItem>();

        /// <summary>
        /// This can be null whenever no item has been selected; no default is substituted.
        /// </summary>
        IBundleMenuItem IBundleItem.SelectedItem => SelectedItem;

        /// <summary>
        /// Initializes a new instance of the BundleItem class.
        /// </summary>
        public BundleItem()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BundleItem class.
        /// </summary>
        public BundleItem(string name = default(string), IDictionary<string, string> extensions = default(IDictionary<string, string>), IList<BundleMenuItem> availableItems = default(IList<BundleMenuItem>), BundleMenuItem selectedItem = default(BundleMenuItem))
        {
            // Every argument is optional, and this class has no Validate method, so any field may
            // be null.
            Name = name;
            Extensions = extensions;
            AvailableItems = availableItems;
            SelectedItem = selectedItem;
        }

        /// <summary>
        /// Gets or sets bundle item name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets bundle item's extended properies
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }

        /// <summary>
        /// Gets or sets bundle's allowed menu items collection
        /// </summary>
        [JsonProperty(PropertyName = "availableItems")]
        public IList<BundleMenuItem> AvailableItems { get; set; }

        /// <summary>
        /// Gets or sets size, modifiers, and asset information of selected bundle
        /// item
        /// </summary>
        [JsonProperty(PropertyName = "selectedItem")]
        public BundleMenuItem SelectedItem { get; set; }
    }
}
