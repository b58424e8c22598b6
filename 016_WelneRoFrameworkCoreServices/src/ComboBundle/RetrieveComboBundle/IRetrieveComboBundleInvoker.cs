using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Core.AppConstants;

namespace WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle
{
    /// <summary>
    /// Represents invoker for Retrieve Combo Bundle API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface IRetrieveComboBundleInvoker
    {
        /// <summary>
        /// Calls Retrieve Combo Bundle API method and returns response from API.
        /// </summary>
        /// <param name="request">Request parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of ComboBundle.</returns>
        Task<Core.Services.ComboBundle.ComboBundle> CallRetrieveComboBundleAsync(
            RetrieveComboBundleRequest request,
            CancellationToken cancellationToken = default);
    }
}
