/*
 * Reads the current OrderingState from IOrderingStateService as a command.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public sealed class GetOrderingStateCommand : IGetOrderingStateCommand
    {
        private readonly IOrderingStateService _orderingStateService;

        public GetOrderingStateCommand(IOrderingStateService orderingStateService)
        {
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<OrderingState> InvokeAsync(CancellationToken cancellationToken = default)
        {
            // Cancellation is checked once before the call, and the token is not passed to
            // GetValueAsync.
            cancellationToken.ThrowIfCancellationRequested();
            return await _orderingStateService.GetValueAsync().ConfigureAwait(false);
        }
    }
}
