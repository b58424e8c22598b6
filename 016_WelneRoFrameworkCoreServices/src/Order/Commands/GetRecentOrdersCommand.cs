/*
 * Returns the recent orders from the order history service, checking the cancellation token first
 * so a cancelled call never reaches the service.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderHistory;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public class GetRecentOrdersCommand : IGetRecentOrdersCommand
    {
        private readonly IOrderHistoryService _ordeHistoryService;

        public GetRecentOrdersCommand( IOrderHistoryService ordHistoryService)
        {
            _ordeHistoryService = ordHistoryService.NotNull();
        }

        public async Task<List<Models.RecentOrder>> InvokeAsync(CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
           // The service's list is returned unchanged.
           return await _ordeHistoryService.GetRecentOrdersAsync(cancellationToken);
        }
    }
}
