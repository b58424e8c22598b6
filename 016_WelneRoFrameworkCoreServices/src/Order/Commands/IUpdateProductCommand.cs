/*
 * Command that updates a product through an UpdateProductRequest and returns the Order model after
 * the update.
 */
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Ordering;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IUpdateProductCommand
    {
        Task<Models.Order> InvokeAsync(UpdateProductRequest request, CancellationToken cancellationToken = default);
    }
}
