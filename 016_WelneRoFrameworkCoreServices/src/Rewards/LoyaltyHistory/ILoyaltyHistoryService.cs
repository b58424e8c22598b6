/*
 * Service exposing one asynchronous, cancellable call that returns the loyalty history model.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards.LoyaltyHistory
{
    public interface ILoyaltyHistoryService
    {
        Task<Models.LoyaltyHistory> GetLoyaltyHistoryAsync(CancellationToken cancellationToken = default);
    }
}
