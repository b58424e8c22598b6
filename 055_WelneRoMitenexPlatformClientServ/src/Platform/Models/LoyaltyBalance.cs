namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;
    using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The response model for the loyalty balance.
    /// </summary>
    public partial class LoyaltyBalance : ILoyaltyBalance
    {
        /// <summary>
        /// This getter-only auto-property has no JSON mapping and no assignment in this class.
        /// </summary>
        IReadOnlyCollection<IUnlockableReward> ILoyaltyBalance.UnlockableRewards { get; }

        /// <summary>
        /// The concrete AccountBalance is returned as is, so the result is null when no balance was
        /// deserialized.
        /// </summary>
        IAccountBalance ILoyaltyBalance.AccountBalance => AccountBalance;

        /// <summary>
        /// Builds a new list on every read. A null Rewards gives an empty collection rather than
        /// null, so interface callers never see null here.
        /// </summary>
        IReadOnlyCollection<IReward> ILoyaltyBalance.Rewards => Rewards?.Cast<IReward>().ToList() ?? new List<IReward>();

        /// <summary>
        /// Gets or sets the AccountBalance property.
        /// </summary>
        [JsonProperty(PropertyName = "accountBalance")]
        public AccountBalance AccountBalance { get; set; }

        /// <summary>
        /// Gets or sets the Rewards property.
        /// </summary>
        [JsonProperty(PropertyName = "rewards")]
        public IList<WelneRo.Mitenex.Platform.Client.Services.Platform.Models.Reward> Rewards { get; set; }
    }
}
