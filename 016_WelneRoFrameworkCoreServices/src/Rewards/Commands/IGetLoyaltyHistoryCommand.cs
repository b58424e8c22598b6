/*
 * Single-operation command that asynchronously returns the loyalty history and accepts an optional
 * cancellation token.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards.Commands
{
    public interface IGetLoyaltyHistoryCommand
    {
        Task<Models.LoyaltyHistory> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
