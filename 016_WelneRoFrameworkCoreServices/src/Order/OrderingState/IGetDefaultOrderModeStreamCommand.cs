using System;
using System.Threading;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    /// <summary>
    /// Returns a stream of default order mode changes.
    /// </summary>
    public interface IGetDefaultOrderModeStreamCommand
    {
        /// <summary>
        /// Retrieves observable to track default order mode' changes.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        IObservable<OrderModeParams> Invoke(CancellationToken cancellationToken = default);
    }
}
