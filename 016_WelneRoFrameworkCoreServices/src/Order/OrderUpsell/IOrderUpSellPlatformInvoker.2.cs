/*
 * Low-level call to the platform that adds up-sells, with no local state handling.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderUpSell
{
    public interface IOrderUpSellPlatformInvoker
    {
        Task<CheckoutOrder> CallAddUpSellsAsync(AddUpSellRequest request, CancellationToken cancellationToken = default);
    }
}
