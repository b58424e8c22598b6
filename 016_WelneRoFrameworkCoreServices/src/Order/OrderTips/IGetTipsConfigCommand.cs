/*
 * Single-operation command that asynchronously fetches a TipsConfig, taking only an optional
 * cancellation token.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    public interface IGetTipsConfigCommand
    {
        Task<TipsConfig> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
