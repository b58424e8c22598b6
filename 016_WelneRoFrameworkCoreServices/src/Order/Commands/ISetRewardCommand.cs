/*
 * Applies a reward request and returns the resulting CheckoutOrder, with cancellation optional.
 */
using WelneRo.Framework.Core.Services.Order.OrderReward;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface ISetRewardCommand
    {
        Task<Models.CheckoutOrder> InvokeAsync(SetOrderRewardRequest request, CancellationToken cancellationToken = default);
    }
}
