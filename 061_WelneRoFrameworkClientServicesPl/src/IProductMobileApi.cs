/*
 * Asynchronous product calls that add, remove and list favorite products and fetch nutrition
 * information.
 */
using System.Collections.Generic;

using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts;
using WelneRo.Framework.Client.Services.Platform.Menu.NutritioinInformation;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Menu.NutritionInformation;

namespace WelneRo.Framework.Client.Services.Platform
{
    public interface IProductMobileApi
    {
        /// <summary>
        /// Add and remove take no cancellation token, unlike the two get calls; each returns a
        /// read-only collection of favorite products.
        /// </summary>
        Task<IReadOnlyCollection<IFavoriteProduct>> AddFavoriteProductAsync(AddFavoriteProductRequest requestModel);
        Task<IReadOnlyCollection<IFavoriteProduct>> RemoveFavoriteProductAsync(RemoveFavoriteProductRequest requestModel);
        Task<IReadOnlyCollection<IFavoriteProduct>> GetFavoriteProductsAsync(GetFavoriteProductsRequest requestModel, CancellationToken cancellationToken = default(CancellationToken));
        /// <summary>
        /// Returns nutritional info records for the request.
        /// </summary>
        Task<IReadOnlyCollection<INutritionalInfo>> GetNutritionInformationAsync(GetNutritionInformationRequest requestModel, CancellationToken cancellationToken = default(CancellationToken));
    }
}
