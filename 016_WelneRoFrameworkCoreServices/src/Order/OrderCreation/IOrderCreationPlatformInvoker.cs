/*
 * Platform call that creates an Order from a CreateOrderRequest, with an optional cancellation
 * token.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderCreation
{
    public interface IOrderCreationPlatformInvoker
    {
        Task<Models.Order> CallCreateOrderAsync(CreateOrderRequest request, CancellationToken cancellationToken = default);
    }
}
