using JsonPropertyAttribute = Newtonsoft.Json.JsonPropertyAttribute;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Modifier on an item in a combo bundle
    /// </summary>
    public class BundleMenuItemModifier : WelneRo.Framework.Client.Services.Platform.ComboBundles.IBundleMenuItemModifier
    {
        /// <summary>
        /// Initializes a new instance of the BundleMenuItemModifier class.
        /// </summary>
        public BundleMenuItemModifier()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BundleMenuItemModifier class.
        /// </summary>
        public BundleMenuItemModifier(string id = default(string), double? cost = default(double?), double? calories = default(double?), string name = default(string), string groupName = default(string))
        {
            // Cost and Calories are nullable so that a missing value stays distinct from zero.
            Id = id;
            Cost = cost;
            Calories = calories;
            Name = name;
            GroupName = groupName;
        }

        /// <summary>
        /// Gets or sets modifier's id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets modifier cost
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        /// <summary>
        /// Gets or sets modifier's calories
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }

        /// <summary>
        /// Gets or sets modifier name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets modifier group name
        /// </summary>
        [JsonProperty(PropertyName = "groupName")]
        public string GroupName { get; set; }
    }
}
