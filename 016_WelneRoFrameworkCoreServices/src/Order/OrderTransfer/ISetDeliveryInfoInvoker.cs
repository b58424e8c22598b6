using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    /// <summary>
    /// Lower-level invoker for setting delivery info on a cart.
    /// </summary>
    public interface ISetDeliveryInfoInvoker
    {
        /// <summary>
        /// Sets delivery info(email, phone number and delivery address) to the cart that came in request.
        /// </summary>
        /// <param name="request">Delivery info.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Cart with delivery info.</returns>
        Task<Models.Order> SetDeliveryInfoAsync(SetDeliveryInfoRequest request, CancellationToken cancellationToken = default);
    }
}
