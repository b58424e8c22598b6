/*
 * Runs the ordering-state clean-up as a command. Cancellation is checked once before the call, and
 * the token is not passed on, so a cancellation after that point does not stop the clean-up.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using JetBrains.Annotations;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public class CleanUpOrderStateCommand : ICleanUpOrderStateCommand
    {
        private readonly IOrderingStateService _orderingStateService;

        public CleanUpOrderStateCommand([NotNull] IOrderingStateService orderingStateService)
        {
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task InvokeAsync(CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            await _orderingStateService.CleanUpAsync().ConfigureAwait(false);
        }
    }
}
