using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    /// <summary>
    /// Reads the ordering state for the current brand.
    /// </summary>
    public interface IGetOrderingStateCommand
    {
        /// <summary>
        /// Retrieves ordering state for current brand.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<OrderingState> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
