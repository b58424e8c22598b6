/*
 * Command that takes a FetchOrCreateCurrentOrderRequest and returns an Order model, with an
 * optional cancellation token.
 */
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IFetchCurrentOrCreateNewOrderCommand
    {
        Task<Models.Order> InvokeAsync(FetchOrCreateCurrentOrderRequest request, CancellationToken cancellationToken = default);
    }
}
