using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    /// <summary>
    /// Service-level entry point for adding, updating and deleting cart products; every method
    /// returns the full updated order, so callers should replace any held order with the result.
    /// </summary>
    public interface IOrderProductsModificationService
    {
        /// <summary>
        /// Adds products to cart.
        /// </summary>
        /// <param name="request">Products and cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> AddProductAsync(AddProductRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates products and adjustments in order.
        /// </summary>
        /// <param name="request">Products and cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> UpdateProductAsync(UpdateProductRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes products from cart.
        /// </summary>
        /// <param name="request">Products and cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> DeleteProductAsync(DeleteProductRequest request, CancellationToken cancellationToken = default);
    }
}
