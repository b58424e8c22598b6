/*
 * Fetches the tips configuration by delegating to IOrderTipsService, which does the connectivity
 * check and the error handling. The command only checks for cancellation first, so an
 * already-cancelled token fails before the service is called.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    public class GetTipsConfigCommand : IGetTipsConfigCommand
    {
        readonly IOrderTipsService _orderTipsService;

        public GetTipsConfigCommand(IOrderTipsService orderTipsService)
        {
            _orderTipsService = orderTipsService;
        }

        public async Task<TipsConfig> InvokeAsync(CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            return await _orderTipsService.GetTipsConfigAsync(cancellationToken).ConfigureAwait(false);
        }
    }
}
