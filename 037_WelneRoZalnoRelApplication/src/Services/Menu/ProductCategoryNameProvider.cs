using System.Linq;
using System.Threading.Tasks;
using WelneRo.Framework.Analytics;
using WelneRo.ZalnoRel.Application.Services.Location;

namespace WelneRo.ZalnoRel.Application.Services.Menu
{
    /// <summary>
    /// Names the menu category of a product for analytics, from the menu of the user's chosen
    /// location.
    /// </summary>
    public class ProductCategoryNameProvider : IProductCategoryNameProvider
    {
        private readonly IMenuService _menuService;
        private readonly IFavoriteLocationService _favoriteLocationService;

        public ProductCategoryNameProvider(IMenuService menuService, IFavoriteLocationService favoriteLocationService)
        {
            _menuService = menuService;
            _favoriteLocationService = favoriteLocationService;
        }

        /// <summary>
        /// Only the part before the first colon is the product id, so "123:large" is looked up as
        /// 123. Null when no location is chosen or the product is not on its menu.
        /// </summary>
        public async Task<string> GetCategoryNameAsync(string productId)
        {
            var location = await _favoriteLocationService.GetFavoriteLocationAsync().ConfigureAwait(false);
            if (location == null || !long.TryParse(productId?.Split(':').First(), out var id))
            {
                return null;
            }

            var menu = await _menuService.GetMenuAsync(location.RestaurantId).ConfigureAwait(false);
            if (menu == null || menu.GetProduct(id, out var category) == null)
            {
                return null;
            }

            return category?.Name;
        }
    }
}
