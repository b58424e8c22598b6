/*
 * Holds a loyalty account balance together with its rewards and unlockable rewards, bound to JSON
 * keys. It presents them through ILoyaltyBalance as read-only collections. The interface's
 * collection getters build a fresh list on each read and turn a null list into an empty one.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class LoyaltyBalance : ILoyaltyBalance
    {
        [JsonProperty(PropertyName = "accountBalance")]
        public AccountBalance AccountBalance { get; set; }

        IAccountBalance ILoyaltyBalance.AccountBalance => AccountBalance;

        [JsonProperty(PropertyName = "rewards")]
        public IList<Reward> Rewards { get; set; }

        /// <summary>
        /// Casting each element and calling ToList copies the list. A null Rewards yields an empty
        /// collection, and later changes to Rewards do not show in a list already returned.
        /// </summary>
        IReadOnlyCollection<IReward> ILoyaltyBalance.Rewards => Rewards?.Cast<IReward>().ToList() ?? new List<IReward>();

        [JsonProperty(PropertyName = "unlockableRewards")]
        public IList<UnlockableReward> UnlockableRewards { get; set; }

        /// <summary>
        /// Same pattern as Rewards: a null list gives an empty collection, and otherwise the result
        /// is a new list.
        /// </summary>
        IReadOnlyCollection<IUnlockableReward> ILoyaltyBalance.UnlockableRewards => UnlockableRewards?.Cast<IUnlockableReward>().ToList() ?? new List<IUnlockableReward>();

        public LoyaltyBalance()
        {
        }

        public LoyaltyBalance(AccountBalance accountBalance = default, IList<Reward> rewards = default,
            IList<UnlockableReward> unlockableRewards = default)
        {
            AccountBalance = accountBalance;
            Rewards = rewards;
            UnlockableRewards = unlockableRewards;
        }
    }
}
