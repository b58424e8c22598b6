using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;

namespace WelneRo.Framework.Core.Services.ComboBundle.Commands
{
    /// <summary>
    /// Represents command that performs retrieval from the Guest Order API for retrieving combo bundle state.
    /// </summary>
    public interface IRetrieveComboBundleCommand
    {
        /// <summary>
        /// Retrieves combo bundle state from combo bundle API or persistent memory cache when offline context.
        /// </summary>
        /// <param name="request">Request parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of ComboBundle.</returns>
        Task<ComboBundleState> InvokeAsync(RetrieveComboBundleCommandRequest request, CancellationToken cancellationToken = default);
    }
}
