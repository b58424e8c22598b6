/*
 * Command resolving a Redemption from a BankedCurrencyRedeemRequest; the request type comes from
 * the RewardRedeem namespace, and the result from Rewards.Models.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Core.Services.Rewards.RewardRedeem;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards.Commands
{
    public interface IGetRedemptionByBankedCurrencyCommand
    {
        Task<Redemption> InvokeAsync(BankedCurrencyRedeemRequest request, CancellationToken cancellationToken = default);
    }
}
