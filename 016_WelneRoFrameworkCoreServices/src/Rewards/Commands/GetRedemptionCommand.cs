/*
 * Redeems a special offer or an unlockable reward. It builds the matching request type from a
 * generic RedemptionRequest and calls the corresponding redeem-service method. Unsupported reward
 * types raise a RewardException and a null result raises RedemptionNotFoundException, so a
 * returned value is never null.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;

namespace WelneRo.Framework.Core.Services.Rewards.Commands
{
    public class GetRedemptionCommand : IGetRedemptionCommand
    {
        private readonly IRewardRedeemService _rewardRedeemService;
        public GetRedemptionCommand(IRewardRedeemService rewardRedeemService)
        {
            _rewardRedeemService = rewardRedeemService;
        }

        public async Task<Redemption> InvokeAsync(RedemptionRequest request, CancellationToken cancellationToken = default)
        {
            // Cancellation is checked once before any work; after that the token is only passed on
            // to the service.
            cancellationToken.ThrowIfCancellationRequested();
            Redemption redemption = null;
            switch (request.RewardType)
            {
                case RewardType.SpecialOffer:
                    // Location and GPS fields are copied as they are, so any the caller left unset
                    // reach the service as null.
                    SpecialOfferRedeemRequest specialOfferRedeemRequest = new SpecialOfferRedeemRequest(request.RewardId, request.LocationId, request.Latitude, request.Longitude, request.GpsAccuracy);
                    redemption = await _rewardRedeemService.GetRedemptionBySpecialOffer(specialOfferRedeemRequest, cancellationToken).ConfigureAwait(false);
                    break;
                case RewardType.UnlockableReward:
                    UnlockableRewardRedeemRequest unlockableRewardRedeemRequest = new UnlockableRewardRedeemRequest(request.RewardId, request.LocationId, request.Latitude, request.Longitude, request.GpsAccuracy);
                    redemption = await _rewardRedeemService.GetRedemptionByUnlockableReward(unlockableRewardRedeemRequest, cancellationToken).ConfigureAwait(false);
                    break;
                // Any reward type other than these two fails before a service call is made.
                default:
                    throw new RewardException(Strings.Exception_Reward_RewardType_NotSupported);
            }

            if (redemption == null)
            {
                throw new RedemptionNotFoundException(Strings.Exception_Reward_Redemption_Not_Found);
            }

            return redemption;
        }
    }
}
