/*
 * Hands out the container's default-order-mode stream as a command.
 */
using System;
using System.Threading;
using FlexiMvvm;
using JetBrains.Annotations;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public sealed class GetDefaultOrderModeStreamCommand : IGetDefaultOrderModeStreamCommand
    {
        private readonly IDefaultOrderModeContainer _defaultOrderModeContainer;

        public GetDefaultOrderModeStreamCommand(
            [NotNull] IDefaultOrderModeContainer defaultOrderModeContainer)
        {
            _defaultOrderModeContainer = defaultOrderModeContainer.NotNull();
        }

        public IObservable<OrderModeParams> Invoke(CancellationToken cancellationToken = default)
        {
            // The token is checked only here; it has no effect on a subscription made later.
            cancellationToken.ThrowIfCancellationRequested();
            // Every call returns the same observable, so all callers share one RefCount
            // connection.
            return _defaultOrderModeContainer.DefaultOrderModeChanged;
        }
    }
}
