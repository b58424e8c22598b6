/*
 * Exposes favorite-product and nutrition-information operations to the framework, but every one of
 * them throws NotSupportedException, so none reaches the platform service. The methods are not
 * async, so the exception is raised at call time, before any task exists. A try block around the
 * call itself catches it; one around only an await does not.
 */
namespace WelneRo.BrilaRex.Platform.Client.Services.Platform
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using WelneRo.Framework.Client.Services.Platform;
    using WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts;
    using WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation;
    using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
    using WelneRo.Framework.Core.Services.Menu.NutritionInformation;

    /// <summary>
    /// Platform-specific implementation of the brand's application for Product related methods.
    /// </summary>
    public class ProductMobileApi : IProductMobileApi
    {
        private readonly IBrilaRexMobileAPI _mobileApi;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductMobileApi"/> class.
        /// </summary>
        /// <param name="platformClient">The platformclient used to access the API.</param>
        public ProductMobileApi(IPlatformClient platformClient)
        {
            // The platform service is read once here and kept for the lifetime of the instance.
            this._mobileApi = platformClient.PlatformService;
        }

        /// <inheritdoc/>
        public Task<IReadOnlyCollection<IFavoriteProduct>> AddFavoriteProductAsync(AddFavoriteProductRequest requestModel)
        {
            // Add and remove take no cancellation token, unlike the two read operations below.
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        public Task<IReadOnlyCollection<IFavoriteProduct>> RemoveFavoriteProductAsync(RemoveFavoriteProductRequest requestModel)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        public Task<IReadOnlyCollection<IFavoriteProduct>> GetFavoriteProductsAsync(GetFavoriteProductsRequest requestModel, CancellationToken cancellationToken = default)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc/>
        public Task<IReadOnlyCollection<INutritionalInfo>> GetNutritionInformationAsync(GetNutritionInformationRequest requestModel, CancellationToken cancellationToken = default)
        {
            // The exception is thrown without a message, unlike the unsupported rewards
            // operations, which supply one.
            throw new NotSupportedException();
        }
    }
}
