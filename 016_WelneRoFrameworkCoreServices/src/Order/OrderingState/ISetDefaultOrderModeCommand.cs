using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    /// <summary>
    /// Saves the default order mode given in the request.
    /// </summary>
    public interface ISetDefaultOrderModeCommand
    {
        /// <summary>
        /// Saves default order mode.
        /// </summary>
        /// <param name="request">Default order mode to save.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task InvokeAsync(SetOrderModeParamsRequest request, CancellationToken cancellationToken = default);
    }
}
