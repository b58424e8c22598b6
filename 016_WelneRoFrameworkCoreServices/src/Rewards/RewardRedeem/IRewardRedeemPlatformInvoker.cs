using WelneRo.Framework.Core.Services.Rewards.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards.RewardRedeem
{
    /// <summary>
    /// Redemption prices from the POS are provisional; read final values from the order checkout.
    /// </summary>
    public interface IRewardRedeemPlatformInvoker
    {
        /// <summary>
        /// Gets unlockable reward redemption. The price is calculated asynchronously in a background at POS,
        /// then actual value is obtained with Order.GetCheckout operation.
        /// </summary>
        /// <param name="request">Product ID and product option IDs of the unlockable reward.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Redemption> GetRedemptionByUnlockableReward(UnlockableRewardRedeemRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets special offer redemption. The price is calculated asynchronously in a background at POS,
        /// so this operation returns "ad-hoc" price. It will get finalized in Order.GetCheckout operation.
        /// </summary>
        /// <param name="request">Product ID and product option IDs of the special offer.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Redemption> GetRedemptionBySpecialOffer(SpecialOfferRedeemRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets banked currency redemption.
        /// </summary>
        /// <param name="request">Parameters for banked currency redemption.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Redemption> GetRedemptionByBankedCurrencyAsync(BankedCurrencyRedeemRequest request, CancellationToken cancellationToken = default);
    }
}
