/*
 * Holds a reward that can be unlocked with points, bound to camelCase JSON names for exchange with
 * the service. It has no behavior beyond storing values.
 */
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    public class UnlockableReward
    {
        /// <summary>
        /// Initializes a new instance of the UnlockableReward class.
        /// </summary>
        public UnlockableReward()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UnlockableReward class.
        /// </summary>
        public UnlockableReward(string id = default(string), string name = default(string), string description = default(string), long pointsToUnlock = default(long), string image = default(string), bool isApplied = default(bool))
        {
            // Every parameter is optional, so new UnlockableReward() picks the parameterless
            // constructor instead. Both leave Id, Name, Description and Image null, PointsToUnlock
            // at 0 and IsApplied false.
            Id = id;
            Name = name;
            Description = description;
            PointsToUnlock = pointsToUnlock;
            Image = image;
            IsApplied = isApplied;
        }

        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// A long, so point thresholds are whole numbers.
        /// </summary>
        [JsonProperty(PropertyName = "pointsToUnlock")]
        public long PointsToUnlock { get; set; }

        [JsonProperty(PropertyName = "image")]
        public string Image { get; set; }

        [JsonProperty(PropertyName = "isApplied")]
        public bool IsApplied { get; set; }
    }
}
