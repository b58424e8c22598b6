using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;

namespace WelneRo.Framework.Client.Services.Platform.ComboBundles
{
    /// <summary>
    /// Call Framework API Create Combo Bundle.
    /// </summary>
    public class CreateComboBundleFrameworkInvoker : ICreateComboBundleInvoker
    {
        private readonly IFrameworkClient _frameworkClient;
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateComboBundleFrameworkInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The <see cref="IFrameworkClient"/>.</param>
        public CreateComboBundleFrameworkInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<Core.Services.ComboBundle.ComboBundle> CallCreateComboBundleAsync(CreateComboBundleRequest request, CancellationToken cancellationToken = default)
        {
            // The request is passed to the mobile API as it is. Any exception from the API reaches
            // the caller unwrapped.
            var result = await _frameworkClient.ComboBundleMobileApi.CreateBundleAsync(request, cancellationToken).ConfigureAwait(false);
            return result.ToFramework();
        }
    }
}
