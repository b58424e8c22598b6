using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
using WelneRo.Framework.Core.Services.Rewards;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Invokers
{
    /// <summary>
    /// Fetches the loyalty balance from the API and maps it to the domain model.
    /// </summary>
    public class LoyaltyBalanceRetrievalFrameworkInvoker : ILoyaltyBalanceRetrievalPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public LoyaltyBalanceRetrievalFrameworkInvoker(IFrameworkClient platformClient)
        {
            // No null check, so a null client fails only on the first call.
            _frameworkClient = platformClient;
        }

        /// <summary>
        /// Gets the balance to spend on a loyalty rewards.
        /// </summary>
        /// <returns>
        /// Task 
        ///     result - balance to spend if success, null otherwise.
        /// </returns>
        public async Task<LoyaltyBalance> CallGetLoyaltyBalanceAsync(CancellationToken cancellationToken = default)
        {
             var response = await _frameworkClient.RewardsService.GetLoyaltyBalanceAsync(cancellationToken).ConfigureAwait(false);
            // A null response yields null, not an empty balance.
            return response?.ToDomain();
        }
    }
}
