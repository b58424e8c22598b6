/*
 * Command that adds an upsell from an AddUpsellRequest; it returns only a Task, not the updated
 * order.
 */
using WelneRo.Framework.Core.Services.Order.OrderUpsell;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IAddUpsellCommand
    {
        Task InvokeAsync(AddUpsellRequest request, CancellationToken cancellationToken = default);
    }
}
