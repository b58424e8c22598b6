using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A loyalty reward that unlocks at a given points threshold.
    /// </summary>
    public class UnlockableReward : IUnlockableReward
    {
        /// <summary>
        /// Needed so the JSON deserializer can construct the object before setting properties.
        /// </summary>
        public UnlockableReward()
        {
        }

        /// <summary>
        /// All parameters default, so a bare call gives Id 0, null strings and a threshold of 0
        /// points.
        /// </summary>
        public UnlockableReward(long id = default(long),
                                string name = default(string),
                                string description = default(string),
                                string imageUrl = default(string),
                                long pointsToUnlock = default(long))
        {
            Id = id;
            Name = name;
            Description = description;
            ImageUrl = imageUrl;
            // PointsToUnlock is a long; it defaults to 0 when omitted.
            PointsToUnlock = pointsToUnlock;
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the image URL.
        /// </summary>
        [JsonProperty(PropertyName = "imageUrl")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Gets or sets the points to unlock.
        /// </summary>
        [JsonProperty(PropertyName = "pointsToUnlock")]
        public long PointsToUnlock { get; set; }

        /// <summary>
        /// Gets or sets the colour the reward is shown in.
        /// </summary>
        [JsonProperty(PropertyName = "color")]
        public string Color { get; set; }
    }
}
