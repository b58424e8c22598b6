/*
 * Takes a CreateCartFromOrderRequest and returns a ReorderResult rather than an Order, with
 * cancellation optional.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderHistory;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IReorderCommand
    {
        Task<ReorderResult> InvokeAsync(
            CreateCartFromOrderRequest request,
            CancellationToken cancellationToken = default);
    }
}
