using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    /// <summary>
    /// Lower-level invoker that retrieves the tips configuration.
    /// </summary>
    public interface IGetTipsConfigInvoker
    {
        /// <summary>
        /// Retrieves list of tips.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<TipsConfig> GetTipsConfigAsync(CancellationToken cancellationToken = default);
    }
}
