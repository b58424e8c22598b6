using WelneRo.Framework.Core.Services.Rewards.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards.RewardRedeem
{
    /// <summary>
    /// Service-level redemption for unlockable rewards, special offers and banked currency.
    /// </summary>
    public interface IRewardRedeemService
    {
        /// <summary>
        /// Redeems unlockable reward.
        /// </summary>
        /// <param name="request">Reward data for redemption.</param>
        Task<Redemption> GetRedemptionByUnlockableReward(UnlockableRewardRedeemRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Redeems special offer.
        /// </summary>
        /// <param name="request">Reward data for redemption.</param>
        Task<Redemption> GetRedemptionBySpecialOffer(SpecialOfferRedeemRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Redeems banked currency.
        /// </summary>
        /// <param name="request">Reward data for redemption.</param>
        Task<Redemption> GetRedemptionByBankedCurrencyAsync(BankedCurrencyRedeemRequest request, CancellationToken cancellationToken = default);
    }
}
