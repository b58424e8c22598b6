using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    /// <summary>
    /// Sets email, phone number and delivery address on the cart named in the request.
    /// </summary>
    public interface ISetDeliveryInfoCommand
    {
        /// <summary>
        /// Sets delivery info(email, phone number and delivery address) to the cart that came in request.
        /// </summary>
        /// <param name="request">Delivery info.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Cart with delivery info.</returns>
        Task<Models.Order> InvokeAsync(SetDeliveryInfoRequest request, CancellationToken cancellationToken = default);
    }
}
