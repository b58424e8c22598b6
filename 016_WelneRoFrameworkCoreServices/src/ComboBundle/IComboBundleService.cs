/*
 * Declares asynchronous creation and retrieval of combo bundles. Each takes a request object and
 * an optional cancellation token and resolves to a ComboBundleState.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;

namespace WelneRo.Framework.Core.Services.ComboBundle
{
    public interface IComboBundleService
    {
        Task<ComboBundleState> CreateComboBundleAsync(
            CreateComboBundleRequest request,
            CancellationToken cancellationToken = default);

        /// <summary>
        /// Takes RetrieveComboBundleRequest, the type the retrieve invoker also takes, not the
        /// command's RetrieveComboBundleCommandRequest.
        /// </summary>
        Task<ComboBundleState> RetrieveComboBundleAsync(
            RetrieveComboBundleRequest request,
            CancellationToken cancellationToken = default);
    }
}
