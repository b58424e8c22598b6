/*
 * Adapts combo-bundle requests to the platform mobile API. Creating a bundle first maps the
 * framework request to the platform CreateBundle model. Retrieval passes the request's identifiers
 * straight through to the API. Both calls use the API instance read from the platform client's
 * PlatformService at construction.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.ComboBundles;
using WelneRo.Framework.Core.Services.ComboBundle.CreateComboBundle;
using WelneRo.Framework.Core.Services.ComboBundle.RetrieveComboBundle;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    public class ComboBundleMobileApi : IComboBundleMobileApi
    {
        private readonly IBrilaRexMobileAPI _mobileApi;

        public ComboBundleMobileApi(IPlatformClient platformClient)
        {
            _mobileApi = platformClient.PlatformService;
        }

        /// <inheritdoc />
        public async Task<IBundle> CreateBundleAsync(CreateComboBundleRequest requestModel, CancellationToken cancellationToken = default)
        {
            CreateBundle bundle = CreateComboBundleRequestMapper.ToPlatform<CreateBundle, AddUpdateProduct>(requestModel);
            // The location id is read from the original request and passed as its own argument
            // next to the mapped bundle.
            return await _mobileApi.CreateBundleMethodAsync(requestModel.LocationId, bundle, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IBundle> GetBundleAsync(RetrieveComboBundleRequest request, CancellationToken cancellationToken = default)
        {
            // Four identifiers are passed in this order: location, bundle type, cart bundle and
            // cart.
            return await _mobileApi.GetBundleAsync(request.LocationId, request.BundleTypeId, request.CartBundleId, request.CartId, cancellationToken).ConfigureAwait(false);
        }
    }
}
