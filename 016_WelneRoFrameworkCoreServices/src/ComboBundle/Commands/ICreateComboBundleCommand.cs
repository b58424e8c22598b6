using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;

namespace WelneRo.Framework.Core.Services.ComboBundle.Commands
{
    /// <summary>
    /// Represents command that performs creation in the Guest Order API for creating combo bundle state.
    /// </summary>
    public interface ICreateComboBundleCommand
    {
        /// <summary>
        /// Creates a new combo bundle with main item and option list to order.
        /// </summary>
        /// <param name="request">Request parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of ComboBundleState.</returns>
        Task<ComboBundleState> InvokeAsync(CreateComboBundleRequest request, CancellationToken cancellationToken = default);
    }
}
