using System.Collections.Generic;
using Newtonsoft.Json;
using WelneRo.Framework.Client;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Bundle
    /// </summary>
    public class Bundle : IBundle
    {
        /// <summary>
        /// Initializes a new instance of the Bundle class.
        /// </summary>
        public Bundle() { }

        /// <summary>
        /// Initializes a new instance of the Bundle class.
        /// </summary>
        /// <param name="bundleTypeId">the bundle type id</param>
        /// <param name="name">the bundle name</param>
        /// <param name="cost">the bundle cost</param>
        /// <param name="totalCost">the total bundle cost</param>
        /// <param name="items">the list of bundle items</param>
        public Bundle(string bundleTypeId = default, string name = default, double? cost = default, double totalCost = default, System.Collections.Generic.IList<BundleItem> items = default)
        {
            // The constructor stores its arguments as given and does not copy or check them, so a
            // null items list stays null here. The interface view below still hands callers an
            // empty collection in that case.
            BundleTypeId = bundleTypeId;
            Name = name;
            Cost = cost;
            TotalCost = totalCost;
            Items = items;
        }

        /// <summary>
        /// Gets or sets the bundle type id
        /// </summary>
        [JsonProperty(PropertyName = "bundleTypeId")]
        public string BundleTypeId { get; set; }

        /// <summary>
        /// Gets or sets the bundle name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the bundle cost
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        /// <summary>
        /// Gets or sets the total bundle cost
        /// </summary>
        [JsonProperty(PropertyName = "totalCost")]
        public double TotalCost { get; set; }

        /// <summary>
        /// Gets or sets the list of bundle items
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public System.Collections.Generic.IList<BundleItem> Items { get; set; }

        /// <summary>
        /// This builds a new list on each read, so edits to the returned collection never reach
        /// Items. A null Items reads as an empty collection and not as null.
        /// </summary>
        IReadOnlyCollection<IBundleItem> IBundle.Items => this.Items?.Cast<IBundleItem>().ToList() ?? new List<IBundleItem>();

        /// <summary>
        /// Gets or sets additional data/metadata/configuration
        /// </summary>
        public IDictionary<string, string> Extensions { get; set; }

        /// <summary>
        /// Gets a value indicating whether sets if bundle supports special instructions
        /// </summary>
        public bool SupportsSpecialInstructions { get; }
    }
}
