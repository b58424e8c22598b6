/*
 * Single-operation command that applies a SetTipsRequest and resolves asynchronously to the
 * resulting Models.Order.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    public interface ISetTipsCommand
    {
        Task<Models.Order> InvokeAsync(SetTipsRequest request, CancellationToken cancellationToken = default);
    }
}
