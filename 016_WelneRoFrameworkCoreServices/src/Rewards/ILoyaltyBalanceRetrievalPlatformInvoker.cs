using WelneRo.Framework.Core.Services.Rewards.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Rewards
{
    /// <summary>
    /// Lower-level invoker that fetches the loyalty balance from the platform.
    /// </summary>
    public interface ILoyaltyBalanceRetrievalPlatformInvoker
    {
        /// <summary>
        /// Retrieves information about rewards availabled from current user.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<LoyaltyBalance> CallGetLoyaltyBalanceAsync(CancellationToken cancellationToken = default);
    }
}
