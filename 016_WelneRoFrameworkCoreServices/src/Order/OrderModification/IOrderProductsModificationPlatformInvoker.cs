using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    /// <summary>
    /// Lower-level invoker for cart product changes; each call returns the whole order after the
    /// change.
    /// </summary>
    public interface IOrderProductsModificationPlatformInvoker
    {
        /// <summary>
        /// Adds products to cart.
        /// </summary>
        /// <param name="request">Products and cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> CallAddProductAsync(AddProductRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Updates products and adjustments in order.
        /// </summary>
        /// <param name="request">Products and cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> CallUpdateProductAsync(UpdateProductRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Deletes products from cart.
        /// </summary>
        /// <param name="request">Products and cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> CallDeleteProductAsync(DeleteProductRequest request, CancellationToken cancellationToken = default);
    }
}
