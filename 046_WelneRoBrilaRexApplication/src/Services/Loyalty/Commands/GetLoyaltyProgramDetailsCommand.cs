/*
 * Builds the details from one snapshot of the balance stream: InvokeAsync awaits only the first
 * balance it emits, so later balance changes do not reach the returned result.
 */
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Rewards.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.BrilaRex.Application.Services.Loyalty.Commands
{
    /// <summary>
    /// Reads the program details from the loyalty balance: its exchange rate, the points held and
    /// the unlockable rewards ordered by the points they need.
    /// </summary>
    public class GetLoyaltyProgramDetailsCommand : IGetLoyaltyProgramDetailsCommand
    {
        private readonly IGetLoyaltyBalanceChangedCommand _getLoyaltyBalanceChangedCommand;

        public GetLoyaltyProgramDetailsCommand(IGetLoyaltyBalanceChangedCommand getLoyaltyBalanceChangedCommand)
        {
            _getLoyaltyBalanceChangedCommand = getLoyaltyBalanceChangedCommand;
        }

        public async Task<LoyaltyProgramDetails> InvokeAsync(CancellationToken cancellationToken = default)
        {
            // The token is passed to ToTask, so cancelling ends the wait; if the stream completes
            // without a value, FirstAsync fails with InvalidOperationException.
            LoyaltyBalance balance = await _getLoyaltyBalanceChangedCommand.Invoke(false).FirstAsync().ToTask(cancellationToken);

            // A missing account balance gives 0 for both rate and points, and missing rewards give
            // an empty list; rewards needing 500, 100 and 250 points come out as 100, 250, 500.
            return new LoyaltyProgramDetails(
                balance.AccountBalance?.CurrencyExchangeRate ?? 0,
                balance.AccountBalance?.LoyaltyPoints ?? 0,
                (balance.UnlockableRewards ?? Enumerable.Empty<UnlockableReward>()).OrderBy(r => r.PointsToUnlock).ToList());
        }
    }
}
