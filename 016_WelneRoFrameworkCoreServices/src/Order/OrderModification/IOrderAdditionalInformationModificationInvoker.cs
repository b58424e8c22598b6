using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    /// <summary>
    /// Lower-level invoker for order-level extras such as special instructions.
    /// </summary>
    public interface IOrderAdditionalInformationModificationInvoker
    {
        /// <summary>
        /// Sets special instruction for order.
        /// </summary>
        /// <param name="request">Instruction and cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> CallSetSpecialInstructionsAsync(SetSpecialInstructionsRequest request, CancellationToken cancellationToken = default);
    }
}
