using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    /// <summary>
    /// Clears the stored order mode for the current brand.
    /// </summary>
    public interface ICleanUpOrderStateCommand
    {
        /// <summary>
        /// Cleans order mode for current brand.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task InvokeAsync(CancellationToken cancellationToken = default);
    }
}
