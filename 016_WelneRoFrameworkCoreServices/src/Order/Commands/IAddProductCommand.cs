/*
 * Command that takes an AddProductRequest and returns the updated Order model, with an optional
 * cancellation token.
 */
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Ordering;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IAddProductCommand
    {
        Task<Models.Order> InvokeAsync(AddProductRequest request, CancellationToken cancellationToken = default);
    }
}
