/*
 * Fetches loyalty history from the client's rewards service and converts the API response into the
 * core LoyaltyHistory model through LoyaltyHistoryMapper.ToFramework.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;
using WelneRo.Framework.Core.Services.Rewards;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Invokers.LoyaltyHistory
{
    public class LoyaltyHistoryRetrievalInvoker : ILoyaltyHistoryRetrievalInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoyaltyHistoryRetrievalInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The platform client.</param>
        public LoyaltyHistoryRetrievalInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        public async Task<WelneRo.Framework.Core.Services.Rewards.Models.LoyaltyHistory> GetLoyaltyHistoryAsync(CancellationToken cancellationToken = default)
        {
            // ConfigureAwait(false) lets the rest of the method run without returning to the
            // caller's synchronization context.
            var response = await _frameworkClient.RewardsService.GetLoyaltyHistoryAsync(cancellationToken).ConfigureAwait(false);

            // A null response stays null; otherwise the mapper replaces a missing event list with
            // an empty one.
            return response?.ToFramework();
        }
    }
}
