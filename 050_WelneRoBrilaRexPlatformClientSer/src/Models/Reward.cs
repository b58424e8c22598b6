using Microsoft.Rest;
using Newtonsoft.Json;
using System;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public partial class Reward : IReward
    {
        /// <summary>
        /// Initializes a new instance of the Reward class.
        /// </summary>
        public Reward()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the Reward class.
        /// </summary>
        public Reward(long id = default(long), string name = default(string), string termsAndConditions = default(string), string imageUrl = default(string), DateTime? createdDate = default(DateTime?), DateTime? startDate = default(DateTime?), DateTime? endDate = default(DateTime?), string displayEndDate = default(string), string tag = default(string))
        {
            Id = id;
            Name = name;
            TermsAndConditions = termsAndConditions;
            ImageUrl = imageUrl;
            CreatedDate = createdDate;
            StartDate = startDate;
            EndDate = endDate;
            DisplayEndDate = displayEndDate;
            Tag = tag;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets system unique id for reward - SHould use it in InitiateRedemption
        /// API to initiate redemption
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        /// <summary>
        /// Gets or sets system unique reward necessary in case in the future we will
        /// need to correlate the data with POS data
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets reward terms and conditions - detail description about the
        /// reward
        /// </summary>
        [JsonProperty(PropertyName = "termsAndConditions")]
        public string TermsAndConditions { get; set; }

        /// <summary>
        /// The framework's description of the reward is its terms and conditions.
        /// </summary>
        string IReward.Description { get => TermsAndConditions; set => TermsAndConditions = value; }

        /// <summary>
        /// Gets or sets URL for image to be displayed with reward
        /// </summary>
        [JsonProperty(PropertyName = "imageUrl")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// Gets or sets date when reward has been accumulated (not multiplied yet)
        /// </summary>
        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets start date for reward use window
        /// </summary>
        [JsonProperty(PropertyName = "startDate")]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Gets or sets inclusive end date for reward use window
        /// </summary>
        [JsonProperty(PropertyName = "endDate")]
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets friendly date to be displayed on UI
        /// </summary>
        [JsonProperty(PropertyName = "displayEndDate")]
        public string DisplayEndDate { get; set; }

        /// <summary>
        /// Gets or sets reward tag from named &quot;active&quot; or &quot;unlockable&quot;
        /// </summary>
        [JsonProperty(PropertyName = "tag")]
        public string Tag { get; set; }
    }
}
