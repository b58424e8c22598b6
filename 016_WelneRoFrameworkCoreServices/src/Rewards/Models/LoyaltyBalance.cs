/*
 * Immutable value object for a loyalty balance, holding an account balance, special offers and
 * unlockable rewards, and compared by value through its atomic values.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    public class LoyaltyBalance : ValueObject
    {
        public LoyaltyBalance(
            AccountBalance accountBalance = null,
            IEnumerable<SpecialOffer> specialOffers = null,
            IEnumerable<UnlockableReward> unlockableRewards = null)
        {
            // Null arguments become an empty balance or empty lists, and given sequences are
            // copied into lists, so no property is ever null.
            AccountBalance = accountBalance ?? new AccountBalance();
            SpecialOffers = specialOffers?.ToList() ?? new List<SpecialOffer>(0);
            UnlockableRewards = unlockableRewards?.ToList() ?? new List<UnlockableReward>(0);
        }

        public AccountBalance AccountBalance { get; }

        public IReadOnlyCollection<SpecialOffer> SpecialOffers { get; }

        public IReadOnlyCollection<UnlockableReward> UnlockableRewards { get; }

        protected override IEnumerable<object> GetAtomicValues()
        {
            yield return AccountBalance;
            // Item hash codes are XORed, so the order of items does not affect equality; an empty
            // list contributes 0.
            yield return SpecialOffers.Any() ? SpecialOffers.Select(x => x.GetHashCode()).Aggregate((x, y) => x^y) : 0;
            yield return UnlockableRewards.Any() ? UnlockableRewards.Select(x => x.GetHashCode()).Aggregate((x, y) => x^y) : 0;
        }
    }
}
