/*
 * Command that creates a new Order without request data; only a cancellation token is passed.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface ICreateNewOrderCommand
    {
        Task<Models.Order> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
