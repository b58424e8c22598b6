/*
 * Wraps the menu repository, passing menu requests and cache clearing straight through, and adds a
 * lookup of a category by id anywhere in a menu's item tree.
 */
using FlexiMvvm;
using WelneRo.Framework.Infrastructure.Utils;

using Microsoft.Extensions.Logging;

using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    public class MenuService : IMenuService
    {
        public MenuService(IMenuRepository menuRepository, ILoggerFactory loggerFactory)
        {
            menuRepository.NotNull(nameof(menuRepository));
            loggerFactory.NotNull(nameof(loggerFactory));

            MenuRepository = menuRepository;
            Logger = loggerFactory.CreateLogger<MenuService>();
        }

        protected IMenuRepository MenuRepository { get; }

        protected ILogger Logger { get; }

        public virtual async Task<MenuItem> GetCategoryAsync(long restaurantId, string categoryId, CancellationToken token = default)
        {
            // Fetching the menu and searching it both run on the thread pool; a null menu gives a
            // null category rather than an exception.
            return await Task.Run(async () => {
                var menu = await GetMenuAsync(restaurantId, token).ConfigureAwait(false);
                var category = GetCategory(menu?.MenuItems, categoryId);

                return category;
            }, token).ConfigureAwait(false);
        }

        public virtual async Task<WelneRo.Framework.Core.Services.Menu.Menu> GetMenuAsync(long restaurantId, CancellationToken token = default)
        {
            return await MenuRepository.GetMenuAsync(restaurantId, token).ConfigureAwait(false);
        }

        public virtual async Task<WelneRo.Framework.Core.Services.Menu.Menu> GetCoreMenuAsync(CancellationToken token = default)
        {
            return await MenuRepository.GetCoreMenuAsync(token).ConfigureAwait(false);
        }

        public async Task ClearAsync()
        {
            await MenuRepository.ClearAsync();
        }

        /// <summary>
        /// Searches level by level: every item at the current level is compared first, and only
        /// when none matches are the children of all those items gathered and searched the same
        /// way. E.g. for A(A1, A2) and B(B1), looking for B1 checks A and B, then A1, A2 and B1.
        /// Null or empty input, or no match at any depth, returns null.
        /// </summary>
        protected virtual MenuItem GetCategory(IEnumerable<MenuItem> categories, string categoryId)
        {
            MenuItem category = null;

            var categoryList = categories?.ToList();
            if (categoryList != null && categoryList.Any())
            {
                category = categoryList.FirstOrDefault(c => c?.Id == categoryId);
                if (category == null)
                {
                    var innerCategories = categoryList
                                            .Where(c => c.Items != null && c.Items.Any())
                                            .SelectMany(c => c.Items);
                    category =  GetCategory(innerCategories, categoryId);
                }

                if (category != null)
                    return category;
            }

            return category;
        }
    }
}
