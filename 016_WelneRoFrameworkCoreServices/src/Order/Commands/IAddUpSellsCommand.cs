/*
 * Contract for adding up-sell items to the current order, returning the updated checkout order.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderUpSell;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IAddUpSellsCommand
    {
        Task<CheckoutOrder> InvokeAsync(AddUpSellRequest request, CancellationToken cancellationToken = default);
    }
}
