/*
 * Single-operation command that applies a SetDeliveryInstructionsRequest and resolves to the
 * resulting Models.Order, with optional cancellation.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public interface ISetDeliveryInstructionsCommand
    {
        Task<Models.Order> InvokeAsync(SetDeliveryInstructionsRequest request, CancellationToken cancellationToken = default);
    }
}
