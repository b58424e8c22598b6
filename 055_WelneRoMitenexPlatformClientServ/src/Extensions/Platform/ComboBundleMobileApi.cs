/*
 * Adapts framework combo-bundle requests to the generated mobile API that the constructor takes
 * from the platform client. Creating a bundle maps the request to platform models before the call,
 * while reading one passes the request's fields straight through. In both cases the result comes
 * back as the API returns it, typed as IBundle.
 */
using WelneRo.Mitenex.Platform.Client.Services.Platform;
using Models = WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Extensions.Platform
{
    using Framework.Client.Services.Platform;
    using Framework.Client.Services.Platform.ComboBundles;
    using Framework.Core.Services.ComboBundle.CreateComboBundle;
    using Framework.Core.Services.ComboBundle.RetrieveComboBundle;
    using System.Threading;
    using System.Threading.Tasks;

    public class ComboBundleMobileApi : IComboBundleMobileApi
    {
        private readonly IMitenexMobileAPI _mobileApi;

        public ComboBundleMobileApi(IPlatformClient platformClient)
        {
            _mobileApi = platformClient.PlatformService;
        }

        public async Task<IBundle> CreateBundleAsync(CreateComboBundleRequest requestModel, CancellationToken cancellationToken = default)
        {
            // The request becomes platform CreateBundle and AddUpdateProduct models. LocationId is
            // read from the original request and sent as its own argument, so the mapping does not
            // have to carry it.
            var bundle = CreateComboBundleRequestMapper.ToPlatform<Models.CreateBundle, Models.AddUpdateProduct>(requestModel);
            return await _mobileApi.CreateBundleMethodAsync(requestModel.LocationId, bundle, cancellationToken)
                                   .ConfigureAwait(false);
        }

        public async Task<IBundle> GetBundleAsync(RetrieveComboBundleRequest request, CancellationToken cancellationToken = default)
        {
            // The four identifiers go to the API as separate arguments in this order, with no
            // mapping step.
            return await _mobileApi.GetBundleAsync(request.LocationId, request.BundleTypeId, request.CartBundleId, request.CartId, cancellationToken)
                                   .ConfigureAwait(false);
        }
    }
}
