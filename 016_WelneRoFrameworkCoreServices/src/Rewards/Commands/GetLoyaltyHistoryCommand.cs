/*
 * Fetches loyalty history through the history service and always hands callers a non-null result.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Rewards.LoyaltyHistory;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Core.Services.Rewards.Commands
{
    public class GetLoyaltyHistoryCommand : IGetLoyaltyHistoryCommand
    {
        private readonly ILoyaltyHistoryService _loyaltyHistoryService;

        public GetLoyaltyHistoryCommand(ILoyaltyHistoryService loyaltyHistoryService)
        {
            _loyaltyHistoryService = loyaltyHistoryService.NotNull();
        }

        public async Task<Models.LoyaltyHistory> InvokeAsync(CancellationToken cancellationToken = default)
        {
            // A null history from the service is replaced by one with an empty event list, so
            // callers can enumerate LoyaltyEvents without a null check. A non-null result is
            // returned as is, including any null LoyaltyEvents it may hold.
            var loyaltyHistory = await _loyaltyHistoryService.GetLoyaltyHistoryAsync().ConfigureAwait(false) ??
                       new Models.LoyaltyHistory()
                       {
                           LoyaltyEvents = new List<LoyaltyEvent>()
                       };
            return loyaltyHistory;
        }
    }
}
