using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.Framework.Core.AppConstants;

namespace WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle
{
    /// <summary>
    /// Represents invoker for Create Combo Bundle API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface ICreateComboBundleInvoker
    {
        /// <summary>
        /// Calls Create Combo Bundle API method and returns the response from API.
        /// </summary>
        /// <param name="request" cref="CreateComboBundleRequest">Request parameters.</param>
        /// <param name="cancellationToken" cref="CancellationToken">Cancellation token.</param>
        /// <returns>Task of ComboBundle.</returns>
        Task<Core.Services.ComboBundle.ComboBundle> CallCreateComboBundleAsync(
            CreateComboBundleRequest request,
            CancellationToken cancellationToken = default);
    }
}
