/*
 * Saves a request's params as the default order mode through the shared container.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public sealed class SetDefaultOrderModeCommand : ISetDefaultOrderModeCommand
    {
        private readonly IDefaultOrderModeContainer _defaultOrderModeContainer;

        public SetDefaultOrderModeCommand(IDefaultOrderModeContainer defaultOrderModeContainer)
        {
            _defaultOrderModeContainer = defaultOrderModeContainer.NotNull();
        }
        
        public async Task InvokeAsync(SetOrderModeParamsRequest request, CancellationToken cancellationToken = default)
        {
            // Cancellation is checked only before the call, so a cancellation after this point
            // does not stop the save.
            cancellationToken.ThrowIfCancellationRequested();
            // A null Params is passed on as is, so the container stores it and pushes null to
            // subscribers.
            await _defaultOrderModeContainer.SetAsync(request.Params).ConfigureAwait(false);
        }
    }
}
