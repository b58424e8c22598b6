using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Core.Services.ComboBundle.Commands
{
    /// <summary>
    /// Represents command that performs combo bundle addition of item.
    /// </summary>
    public interface IAddProductToComboBundleCommand
    {
        /// <summary>
        /// Invokes addition of combo bundle item.
        /// </summary>
        /// <param name="request">Addition parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of ComboBundleState.</returns>
        Task<ComboBundleState> InvokeAsync(AddProductRequest request, CancellationToken cancellationToken = default);
    }
}
