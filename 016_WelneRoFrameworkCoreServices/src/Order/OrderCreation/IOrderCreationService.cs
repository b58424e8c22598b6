/*
 * Contract for creating an order from a CreateOrderRequest; the new Models.Order comes back
 * asynchronously, and the call can be cancelled.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderCreation
{
    public interface IOrderCreationService
    {
        Task<Models.Order> CreateOrderAsync(CreateOrderRequest request, CancellationToken cancellationToken = default);
    }
}
