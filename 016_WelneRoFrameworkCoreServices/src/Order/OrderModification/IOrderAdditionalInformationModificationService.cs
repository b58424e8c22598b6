using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    /// <summary>
    /// Service-level entry point for order-level extras; it returns the updated order after each
    /// change.
    /// </summary>
    public interface IOrderAdditionalInformationModificationService
    {
        /// <summary>
        /// Sets special instruction for order.
        /// </summary>
        /// <param name="request">Instruction and cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> SetSpecialInstructionsAsync(SetSpecialInstructionsRequest request, CancellationToken cancellationToken = default);
    }
}
