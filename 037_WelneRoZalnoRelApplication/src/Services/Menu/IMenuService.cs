/*
 * Reads a restaurant's menu data, each call keyed by the numeric restaurant id: one product or
 * several by id, a category by string id, the whole menu, all products, or a text search.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Domain.Menu;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Menu
{
    public interface IMenuService
    {
        Task<Product> GetProductAsync(long restaurantId, long productId, CancellationToken token = default);

        Task<IEnumerable<Product>> GetProductsAsync(long restaurantId, IEnumerable<long> productIds, CancellationToken token = default);

        Task<Category> GetCategoryAsync(long restaurantId, string categoryId, CancellationToken token = default);

        Task<Application.Domain.Menu.Menu> GetMenuAsync(long restaurantId, CancellationToken token = default);

        Task<IEnumerable<Product>> GetAllProductsAsync(long restaurantId, CancellationToken token = default);

        Task<IEnumerable<Product>> SearchProductsAsync(long restaurantId, string query, CancellationToken token = default);

        /// <summary>
        /// The only synchronous member; it returns nothing to await.
        /// </summary>
        void Clear();
    }
}
