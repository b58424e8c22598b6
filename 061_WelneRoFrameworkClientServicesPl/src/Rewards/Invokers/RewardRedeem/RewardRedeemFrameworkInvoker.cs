/*
 * Turns three kinds of reward redemption request into calls on the client's rewards service, and
 * maps each reply to the domain Redemption. Special-offer and unlockable-reward requests are first
 * copied into the request classes in Rewards.Models. Banked-currency requests are passed through
 * unchanged. In each method a null reply from the service gives null, and the caller's
 * cancellation token is forwarded to the service call.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Invokers.RewardRedeem
{
    /// <summary>
    /// Represents framework invoker for redeeming rewards.
    /// </summary>
    public class RewardRedeemFrameworkInvoker : IRewardRedeemPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="RewardRedeemFrameworkInvoker"/> class.
        /// </summary>
        /// <param name="frameworkClient">Framework client.</param>
        public RewardRedeemFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<Redemption> GetRedemptionBySpecialOffer(SpecialOfferRedeemRequest request, CancellationToken cancellationToken = default)
        {
            // SpecialOfferId is sent as RewardId. A present GpsAccuracy is cast to long?, and an
            // absent one stays null, so a value of 15 is sent as 15L.
            var redemptionRequest = new CreateRedemptionByRewardIdRequest
            {
                RewardId = request.SpecialOfferId,
                LocationId = request.LocationId,
                Latitude = request.Latitude,
                Longitude = request.Longitude,
                GpsAccuracy = request.GpsAccuracy.HasValue ? (long?) request.GpsAccuracy : null,
            };
            var result = await _frameworkClient.RewardsService.CreateRedemptionByRewardIdMethodAsync(redemptionRequest, cancellationToken).ConfigureAwait(false);
            // The null-conditional call keeps a null service result as null instead of mapping it.
            return result?.ToDomain();
        }

        public async Task<Redemption> GetRedemptionByUnlockableReward(UnlockableRewardRedeemRequest request, CancellationToken cancellationToken = default)
        {
            // This is the same mapping as the special-offer path, but the id goes into
            // UnlockableRewardId.
            var redemptionRequest = new CreateRedemptionByUnlockableRewardIdRequest
            {
                UnlockableRewardId = request.UnlockableRewardId,
                LocationId = request.LocationId,
                Latitude = request.Latitude,
                Longitude = request.Longitude,
                GpsAccuracy = request.GpsAccuracy.HasValue ? (long?)request.GpsAccuracy : null,
            };

            var result = await _frameworkClient.RewardsService
                             .CreateRedemptionByUnlockableRewardIdMethodAsync(redemptionRequest, cancellationToken)
                             .ConfigureAwait(false);

            return result?.ToDomain();
        }

        public async Task<Redemption> GetRedemptionByBankedCurrencyAsync(BankedCurrencyRedeemRequest request, CancellationToken cancellationToken = default)
        {
            // Unlike the other two methods, no request object is built here; the domain request
            // goes to the service as is.
            var result = await _frameworkClient.RewardsService
                             .CreateRedemptionByBankedCurrencyMethodAsync(request, cancellationToken)
                             .ConfigureAwait(false);

            return result?.ToDomain();
        }
    }
}
