using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Platform invoker interface used to retrieve core menu.
    /// </summary>
    public interface IGetCoreMenuPlatformInvoker
    {
        /// <summary>
        /// Gets menu.
        /// </summary>
        /// <param name="request">Request model.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Task to await menu</returns>
        Task<MenuResult> GetCoreMenuAsync(GetCoreMenuRequest request, CancellationToken token = default);
    }
}
