/*
 * Single-operation command that asynchronously resolves a Redemption for a RedemptionRequest, with
 * optional cancellation.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards.Commands
{
    public interface IGetRedemptionCommand
    {
        Task<Redemption> InvokeAsync(RedemptionRequest request, CancellationToken cancellationToken = default);
    }
}
