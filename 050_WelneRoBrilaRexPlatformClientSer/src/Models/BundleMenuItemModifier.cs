namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    using Newtonsoft.Json;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using WelneRo.Framework.Client;
    using WelneRo.Framework.Client.Services.Platform.ComboBundles;

    /// <summary>
    /// Menu item modifier
    /// </summary>
    public class BundleMenuItemModifier : IBundleMenuItemModifier
    {
        /// <summary>
        /// Initializes a new instance of the BundleMenuItemModifier class.
        /// </summary>
        public BundleMenuItemModifier() { }

        /// <summary>
        /// Initializes a new instance of the BundleMenuItemModifier class.
        /// </summary>
        /// <param name="id">Modifier id</param>
        /// <param name="name">Modifier name</param>
        /// <param name="cost">Modifier cost</param>
        /// <param name="calories">Modifier calories</param>
        public BundleMenuItemModifier(string id = default, string name = default, double? cost = default, double? calories = default)
        {
            // Cost and calories stay null when not given, which keeps a missing value apart from
            // zero.
            Id = id;
            Name = name;
            Cost = cost;
            Calories = calories;
        }

        /// <summary>
        /// Gets or sets modifier id
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets modifier name
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets modifier cost
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }

        /// <summary>
        /// Gets or sets modifier calories
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }
    }
}
