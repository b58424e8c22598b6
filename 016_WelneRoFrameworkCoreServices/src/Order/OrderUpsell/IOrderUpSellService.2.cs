/*
 * Adds up-sells to an order and keeps local checkout order state in step.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderUpSell
{
    public interface IOrderUpSellService
    {
        Task<CheckoutOrder> CallAddUpSellsAsync(AddUpSellRequest request, CancellationToken cancellationToken = default);
    }
}
