using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Platform invoker interface used to retrieve menu.
    /// </summary>
    public interface IGetMenuPlatformInvoker
    {
        /// <summary>
        /// Gets menu.
        /// </summary>
        /// <param name="request">Request model..</param>
        /// <param name="token">Cancellation token.</param>
        Task<MenuResult> GetMenuAsync(GetMenuRequest request, CancellationToken token = default);
    }
}
