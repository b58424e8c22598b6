/*
 * Requests a redemption paid from banked currency and turns a missing result into an exception.
 * Callers therefore get either a redemption or a RedemptionNotFoundException.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;

namespace WelneRo.Framework.Core.Services.Rewards.Commands
{
    public class GetRedemptionByBankedCurrencyCommand : IGetRedemptionByBankedCurrencyCommand
    {
        private readonly IRewardRedeemService _rewardRedeemService;
        public GetRedemptionByBankedCurrencyCommand(IRewardRedeemService rewardRedeemService)
        {
            _rewardRedeemService = rewardRedeemService;
        }

        public async Task<Redemption> InvokeAsync(BankedCurrencyRedeemRequest request, CancellationToken cancellationToken = default)
        {

            // The request and cancellation token go straight to the redeem service, and any
            // exception it throws passes through unchanged.
            var redemption = await _rewardRedeemService.GetRedemptionByBankedCurrencyAsync(
                request, cancellationToken).ConfigureAwait(false);

            // A null result is the only case mapped here, to a RedemptionNotFoundException with a
            // localized message.
            if (redemption == null)
            {
                throw new RedemptionNotFoundException(Strings.Exception_Reward_Redemption_Not_Found);
            }

            return redemption;
        }
    }
}
