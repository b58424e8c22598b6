using WelneRo.Framework.Core.Services.Rewards.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards
{
    /// <summary>
    /// Lower-level invoker that fetches the rewards loyalty history.
    /// </summary>
    public interface ILoyaltyHistoryRetrievalInvoker
    {
        /// <summary>
        /// Retrieves loyalty history of rewards.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.LoyaltyHistory> GetLoyaltyHistoryAsync(CancellationToken cancellationToken = default);
    }
}
