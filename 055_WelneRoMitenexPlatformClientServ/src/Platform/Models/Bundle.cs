using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Combo bundle or meal
    /// </summary>
    public class Bundle : IBundle
    {
        /// <summary>
        /// A null Items list is exposed as an empty collection, so interface consumers can
        /// enumerate without null checks. Each read builds a new list, so changes to it are not
        /// written back.
        /// </summary>
        IReadOnlyCollection<IBundleItem> IBundle.Items =>
            Items?.Cast<IBundleItem>().ToList() ?? new List<IBundleItem>();

        /// <summary>
        /// Initializes a new instance of the Bundle class.
        /// </summary>
        public Bundle()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Bundle class.
        /// </summary>
        public Bundle(string bundleTypeId = default(string), string name = default(string), double? cost = default(double?), double totalCost = default(double), bool supportsSpecialInstructions = default(bool), System.Collections.Generic.IDictionary<string, string> extensions = default(System.Collections.Generic.IDictionary<string, string>), IList<BundleItem> items = default(System.Collections.Generic.IList<BundleItem>))
        {
            // Cost is nullable, to tell an absent extra charge apart from zero, while TotalCost
            // defaults to 0 when omitted.
            BundleTypeId = bundleTypeId;
            Name = name;
            Cost = cost;
            TotalCost = totalCost;
            SupportsSpecialInstructions = supportsSpecialInstructions;
            Extensions = extensions;
            Items = items;
        }

        /// <summary>
        /// Gets or sets bundle type identifier
        /// </summary>
        [JsonProperty(PropertyName = "bundleTypeId")]
        public string BundleTypeId { get; set; }

        /// <summary>
        /// Gets or sets bundle name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets an additional cost when the user selects the bundle
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        /// <summary>
        /// Gets or sets total cost of bundle
        /// </summary>
        [JsonProperty(PropertyName = "totalCost")]
        public double TotalCost { get; set; }

        /// <summary>
        /// Gets or sets indicator if the bundle supports special instructions
        /// </summary>
        [JsonProperty(PropertyName = "supportsSpecialInstructions")]
        public bool SupportsSpecialInstructions { get; set; }

        /// <summary>
        /// Gets or sets bundle extended properties
        /// </summary>
        [JsonProperty(PropertyName = "extensions")]
        public IDictionary<string, string> Extensions { get; set; }

        /// <summary>
        /// Gets or sets bundle menu item collection
        /// </summary>
        [JsonProperty(PropertyName = "items")]
        public IList<BundleItem> Items { get; set; }
    }
}
