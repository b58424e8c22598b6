/*
 * Removes an order reward; the result is a CheckoutOrder rather than the plain Order model.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.OrderReward;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IRemoveRewardCommand
    {
        Task<Models.CheckoutOrder> InvokeAsync(RemoveOrderRewardRequest request, CancellationToken cancellationToken = default);
    }
}
