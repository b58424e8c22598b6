namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// The loyalty information of the cart.
    /// </summary>
    public class CartLoyaltyInfo
    {
        /// <summary>
        /// Initializes a new instance of the CartLoyaltyInfo class.
        /// </summary>
        public CartLoyaltyInfo()
        {
        }
    
        /// <summary>
        /// Initializes a new instance of the CartLoyaltyInfo class.
        /// </summary>
        public CartLoyaltyInfo(IList<Reward> rewards = default(IList<Reward>), IList<UnlockableReward> unlockableRewards = default(IList<UnlockableReward>))
        {
            // Both lists are stored by reference and may be null when the cart has no loyalty
            // data.
            Rewards = rewards;
            UnlockableRewards = unlockableRewards;
        }
    
        /// <summary>
        /// Gets or sets the rewards.
        /// </summary>
        [JsonProperty(PropertyName = "rewards")]
        public IList<Reward> Rewards { get; set; }
    
        /// <summary>
        /// Gets or sets the unlockable rewards.
        /// </summary>
        [JsonProperty(PropertyName = "unlockableRewards")]
        public IList<UnlockableReward> UnlockableRewards { get; set; }
    }
}
