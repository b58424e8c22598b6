/*
 * Handles favorite products and nutrition lookups by forwarding to the Mitenex mobile API client
 * taken at construction. Favorite add and remove convert the request to platform product and
 * modifier models and pass the location id as a separate argument. Every call copies the returned
 * sequence into a list for the read-only collection result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts;
using WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;
using WelneRo.Mitenex.Platform.Client.Services.Platform.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform
{
    public class ProductMobileApi : IProductMobileApi
    {
        private readonly IMitenexMobileAPI _mobileApi;

        public ProductMobileApi(IPlatformClient platformClient)
        {
            _mobileApi = platformClient.PlatformService;
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<IFavoriteProduct>> AddFavoriteProductAsync(AddFavoriteProductRequest requestModel)
        {
            // Add and remove accept no cancellation token, so none is passed to the platform call.
            return (await _mobileApi.AddFavoriteProductAsync(requestModel.ToPlatform<Models.AddRemoveFavoriteProduct, Models.AddRemoveFavoriteProductModifier>(), requestModel.LocationId).ConfigureAwait(false)).ToList();
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<IFavoriteProduct>> RemoveFavoriteProductAsync(RemoveFavoriteProductRequest requestModel)
        {
            return (await _mobileApi.RemoveFavoriteProductAsync(requestModel.ToPlatform<Models.AddRemoveFavoriteProduct, Models.AddRemoveFavoriteProductModifier>(), requestModel.LocationId).ConfigureAwait(false)).ToList();
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<IFavoriteProduct>> GetFavoriteProductsAsync(GetFavoriteProductsRequest requestModel, CancellationToken cancellationToken = default)
        {
            // Only the request's LocationId is sent; no other part of the request model is used
            // here.
            return (await _mobileApi.GetFavoriteProductsAsync(requestModel.LocationId, cancellationToken).ConfigureAwait(false)).ToList();
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<INutritionalInfo>> GetNutritionInformationAsync(GetNutritionInformationRequest requestModel, CancellationToken cancellationToken = default)
        {
            // The customized product and its modifiers are converted to platform models, and the
            // nutrition entries returned for that configuration are copied into a list.
            return (await _mobileApi.GetNutritionalInfoAsync(requestModel.ToPlatform<Models.CustomizedProduct, Models.CustomizedProductModifier>(), cancellationToken).ConfigureAwait(false)).ToList();
        }
    }
}
