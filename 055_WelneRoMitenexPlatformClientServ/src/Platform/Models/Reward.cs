/*
 * Maps a reward as the platform's JSON sends it: each property is bound to its JSON key through
 * Newtonsoft attributes, and the class implements the framework's IReward interface.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A reward the user holds.
    /// </summary>
    public class Reward : IReward
    {
        /// <summary>
        /// Initializes a new instance of the Reward class.
        /// </summary>
        public Reward()
        {
        }

        /// <summary>
        /// Id is a non-nullable long, so an absent "id" leaves it at 0.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "imageUrl")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// These dates are nullable, so a missing or null JSON value leaves them null instead of
        /// DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public System.DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "startDate")]
        public System.DateTime? StartDate { get; set; }

        [JsonProperty(PropertyName = "endDate")]
        public System.DateTime? EndDate { get; set; }

        /// <summary>
        /// Kept as the raw string sent, apart from the typed EndDate.
        /// </summary>
        [JsonProperty(PropertyName = "displayEndDate")]
        public string DisplayEndDate { get; set; }
    }
}
