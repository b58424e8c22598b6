using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    /// <summary>
    /// Call Framework API Retrieve Combo Bundle.
    /// </summary>
    public class RetrieveComboBundleFrameworkInvoker : IRetrieveComboBundleInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="RetrieveComboBundleFrameworkInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The <see cref="IFrameworkClient"/>.</param>
        public RetrieveComboBundleFrameworkInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<Core.Services.ComboBundle.ComboBundle> CallRetrieveComboBundleAsync(Core.Services.ComboBundle.RetrieveComboBundle.RetrieveComboBundleRequest request, CancellationToken cancellationToken = default)
        {
            // The fully qualified request type avoids a clash with any other
            // RetrieveComboBundleRequest. The request is passed on without conversion.
            var result = await _frameworkClient.ComboBundleMobileApi.GetBundleAsync(request, cancellationToken).ConfigureAwait(false);
            // Any null handling for the result depends on ToFramework, because this method does
            // not check for null.
            return result.ToFramework();
        }
    }
}
