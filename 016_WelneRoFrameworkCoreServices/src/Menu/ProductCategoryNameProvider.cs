/*
 * Finds the category name of a product in the menu of the restaurant the user is currently
 * ordering from, falling back to the default order's location when the ordering state has none.
 */
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Logging;

using Microsoft.Extensions.Logging;

using System;
using System.Linq;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    public class ProductCategoryNameProvider : IProductCategoryNameProvider
    {
        private readonly IMenuService _menuService;
        private readonly IGetOrderingStateCommand _getOrderingStateCommand;
        private readonly IDefaultOrderModeContainer _defaultOrderModelContainer;
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<ProductCategoryNameProvider>();

        /// <summary>
        /// All three dependencies are required and are checked in order.
        /// </summary>
        public ProductCategoryNameProvider(IMenuService menuService, IGetOrderingStateCommand getOrderingStateCommand, IDefaultOrderModeContainer defaultOrderModelContainer)
        {
            if (menuService == null)
            {
                throw new ArgumentNullException(nameof(menuService));
            }
            if (getOrderingStateCommand == null)
            {
                throw new ArgumentNullException(nameof(getOrderingStateCommand));
            }
            if (defaultOrderModelContainer == null)
            {
                throw new ArgumentNullException(nameof(defaultOrderModelContainer));
            }
            _menuService = menuService;
            _getOrderingStateCommand = getOrderingStateCommand;
            _defaultOrderModelContainer = defaultOrderModelContainer;
        }
        public async Task<string> GetCategoryNameAsync(string productId)
        {
            var orderingState = await _getOrderingStateCommand.InvokeAsync();
            var restaurantId = default(long);
            // The pattern match succeeds only when the ordering state exists and its LocationId
            // holds a value; otherwise the default order supplies the id.
            if (orderingState?.LocationId is long locationId)
            {
                restaurantId = locationId;
            }
            else
            {
                var defaultOrder = await _defaultOrderModelContainer.GetAsync();
                restaurantId = defaultOrder.LocationId;
            }
            var menu = await _menuService.GetMenuAsync(restaurantId);
            // Only the part before the first colon is kept, e.g. "123:extra" becomes "123"; an id
            // with no colon is used as is.
            if (productId.Contains(":"))
            {
                productId = productId.Split(":").FirstOrDefault();
            }
            var productInfo = menu.FindMenuItem(productId, out var categoryInfo);

            // The category found alongside the item takes precedence over the item's own category;
            // the result is null if neither is available.
            return categoryInfo?.Category?.Name ?? productInfo?.Category?.Name;
        }
    }
}
