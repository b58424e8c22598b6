/*
 * Command that removes the product described by a DeleteProductRequest and returns the Order model
 * after the change.
 */
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Ordering;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IDeleteProductCommand
    {
        Task<Models.Order> InvokeAsync(DeleteProductRequest request, CancellationToken cancellationToken = default);
    }
}
