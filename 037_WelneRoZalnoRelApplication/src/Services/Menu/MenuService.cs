/*
 * Answers menu lookups for one restaurant: a product by id, several products by id, a category by
 * id, a text search over products, and a flat list of all products. Each public method runs on a
 * thread-pool task, loads the menu through GetMenuInternalAsync, and hands its categories to a
 * recursive private walker that visits the tree one level at a time. Most methods share one error
 * pattern: cancellation passes through untouched, DomainException is logged and rethrown, and any
 * other exception is logged and wrapped in MenuException with a localized message.
 * GetProductsAsync alone falls back to the remote menus API when no menu is returned, and Clear
 * forwards to the repository.
 */
using WelneRo.ZalnoRel.Common.Utils;
using FlexiMvvm;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.Menu;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Category = WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.Category;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Application.Services.Menu
{
    public class MenuService : IMenuService
    {
        /// <summary>
        /// Remote menus API, read once from the platform client; only GetProductsAsync calls it,
        /// and only when the repository yields no menu.
        /// </summary>
        private readonly IMenusServiceAPI _menusServiceApi;
        /// <summary>
        /// Source of the menu for every lookup; all tree walks start from what it returns.
        /// </summary>
        private readonly IMenuRepository _menuRepository;
        private readonly ILogger _logger;

        public MenuService(IPlatformClient platformClient, ILoggerFactory loggerFactory, IMenuRepository menuRepository)
        {
            // The guards reject null dependencies before any field is assigned, so a half-built
            // service is never created.
            Guard.NotNull(platformClient, nameof(platformClient));
            Guard.NotNull(loggerFactory, nameof(loggerFactory));
            Guard.NotNull(menuRepository, nameof(menuRepository));

            _logger = loggerFactory.CreateLogger<MenuService>();
            _menusServiceApi = platformClient.MenuService;
            _menuRepository = menuRepository;
        }

        /// <summary>
        /// Yields null when there is no menu or no product with that id; a null menu passes null
        /// categories, which GetProduct treats as an empty tree.
        /// </summary>
        public async Task<Product> GetProductAsync(long restaurantId, long productId, CancellationToken token = default)
        {
            return await Task.Run(async () =>
            {
                // Built before the try so that both logging catches can report the same restaurant
                // and product ids.
                string exceptionMessage = $"GetProductAsync has failed, restaurant id={restaurantId}, product id={productId}";

                try
                {
                    var menu = await GetMenuAsync(restaurantId, token).ConfigureAwait(false);
                    return GetProduct(menu?.Categories, productId);
                }
                catch (OperationCanceledException)
                {
                    // Cancellation is rethrown without logging, so callers see a cancelled task
                    // rather than a MenuException.
                    throw;
                }
                catch (DomainException exception)
                {
                    _logger.LogError(exception, exception.FormatForLog(exceptionMessage, nameof(GetProductAsync)));
                    // Already a domain error, so it keeps its own type after logging.
                    throw;
                }
                catch (Exception exception)
                {
                    _logger.LogError(exception, exception.FormatForLog(exceptionMessage, nameof(GetProductAsync)));
                    // Any other failure is wrapped, so callers only need to handle domain
                    // exceptions.
                    throw new MenuException(Strings.Exception_ProductReceivingFailed, exception);
                }

            }, token).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Product>> GetProductsAsync(long restaurantId, IEnumerable<long> productIds, CancellationToken token = default)
        {
            return await Task.Run(async () =>
            {
                // The guard sits outside the try, so a null list fails the returned task without
                // being logged or wrapped.
                Guard.NotNull(productIds, nameof(productIds));

                string exceptionMessage = $"Failed to get products ids: '{string.Join(";", productIds)}', for locationId: '{restaurantId}'";

                try
                {
                    var products = Enumerable.Empty<Product>();
                    // The ids are copied once so that later Any, Except and API calls work on a
                    // stable list.
                    var productIdsToFetch = productIds.ToList();

                    // An empty id list returns an empty sequence without loading the menu or
                    // calling the API.
                    if (productIdsToFetch.Any())
                    {
                        var menu = await GetMenuAsync(restaurantId, token).ConfigureAwait(false);
                        ICollection<long> productsNotFound = null;

                        // Without a menu, only the requested products are fetched remotely, and
                        // the API's own not-found list is used.
                        if (menu == null)
                        {
                            // fetch only the items we need
                            var batchResponse = await _menusServiceApi.ProductsAsync(restaurantId, productIdsToFetch, token).ConfigureAwait(false);
                            productsNotFound = batchResponse.ProductsNotFound;
                            products = batchResponse.Products;
                        }
                        else
                        {
                            var productsResponse = GetProducts(menu.Categories, productIdsToFetch);
                            // Missing ids are the requested ids minus the found ones; for example,
                            // requested [1, 2, 3] with 1 and 3 in the menu gives [2].
                            productsNotFound = productIdsToFetch.Except(productsResponse.Select(x => x.Id)).ToList();
                            products = productsResponse;
                        }

                        // Missing products are only logged; the call still returns whatever was
                        // found, so the result may be shorter than the request.
                        if (productsNotFound != null && productsNotFound.Any())
                        {
                            _logger.LogError($"Failed to get products ids: '{string.Join(";", productIds)}', for locationId: '{restaurantId}'");
                        }
                    }

                    return products;
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException exception)
                {
                    _logger.LogError(exception, exception.FormatForLog(exceptionMessage, nameof(GetProductsAsync)));
                    throw;
                }
                catch (Exception exception)
                {
                    _logger.LogError(exception, exception.FormatForLog(exceptionMessage, nameof(GetProductsAsync)));
                    throw new MenuException(Strings.Exception_ProductReceivingFailed, exception);
                }
            }, token).ConfigureAwait(false);
        }

        /// <summary>
        /// A null menu makes menu.Categories throw, which lands in the general catch and comes back
        /// as a MenuException with the category message.
        /// </summary>
        public async Task<Category> GetCategoryAsync(long restaurantId, string categoryId, CancellationToken token = default)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    var menu = await GetMenuAsync(restaurantId, token).ConfigureAwait(false);
                    // Returns null when no category at any depth has this id.
                    return GetCategory(menu.Categories, categoryId);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException exception)
                {
                    _logger.LogError(exception, exception.FormatForLog($"CategoryMethodAsync has failed, restaurant id={restaurantId}, category id={categoryId}", nameof(GetCategoryAsync)));
                    throw;
                }
                catch (Exception exception)
                {
                    _logger.LogError(exception, exception.FormatForLog($"CategoryMethodAsync has failed, restaurant id={restaurantId}, category id={categoryId}", nameof(GetCategoryAsync)));
                    throw new MenuException(Strings.Exception_CategoryReceivingFailed, exception);
                }

            }, token).ConfigureAwait(false);
        }

        /// <summary>
        /// A thin task wrapper; logging and wrapping of repository failures happen in
        /// GetMenuInternalAsync.
        /// </summary>
        public async Task<Domain.Menu.Menu> GetMenuAsync(long restaurantId, CancellationToken token = default)
        {
            return await Task.Run(async () =>
            {
                return await GetMenuInternalAsync(restaurantId, token).ConfigureAwait(false);

            }, token).ConfigureAwait(false);
        }

        public async Task<IEnumerable<Product>> SearchProductsAsync(long restaurantId, string query, CancellationToken token = default)
        {
            return await Task.Run(async () =>
            {
                try
                {
                    var menu = await GetMenuAsync(restaurantId, token).ConfigureAwait(false);
                    // A null, empty or whitespace query yields an empty list rather than every
                    // product.
                    return SearchProductsByQuery(menu.Categories, query);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (DomainException exception)
                {
                    _logger.LogError(exception, exception.FormatForLog($"SearchProductsAsync has failed, restaurant id={restaurantId}, query={query}", nameof(SearchProductsAsync)));
                    throw;
                }
                catch (Exception exception)
                {
                    _logger.LogError(exception, $"SearchProductsAsync has failed, restaurant id={restaurantId}, query={query}");
                    // Failures here carry the menu-receiving message rather than a product one.
                    throw new MenuException(Strings.Exception_MenuReceivingFailed, exception);
                }
            }, token).ConfigureAwait(false);
        }

        /// <summary>
        /// Has no handlers of its own, so repository errors arrive already logged and wrapped by
        /// GetMenuInternalAsync; a null menu yields an empty list.
        /// </summary>
        public async Task<IEnumerable<Product>> GetAllProductsAsync(long restaurantId, CancellationToken token = default)
        {
            return await Task.Run(async () =>
            {
                // Calls the internal method directly, so no second Task.Run is started inside this
                // one.
                var menu = await GetMenuInternalAsync(restaurantId, token).ConfigureAwait(false);
                return GetAllProducts(menu?.Categories);

            }, token).ConfigureAwait(false);
        }

        public void Clear()
        {
            // Delegates to the repository; what is cleared is up to the repository.
            _menuRepository.Clear();
        }

        /// <summary>
        /// Shared by all lookups: whatever the repository returns, including null, is passed to
        /// callers, which each decide how to treat a missing menu.
        /// </summary>
        private async Task<Domain.Menu.Menu> GetMenuInternalAsync(long restaurantId, CancellationToken token = default)
        {
            string exceptionMessage = $"Failed to fetch full menu, restaurant id={restaurantId}";
            try
            {
                return await _menuRepository.GetMenuAsync(restaurantId, token).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (DomainException exception)
            {
                _logger.LogError(exception, exception.FormatForLog(exceptionMessage, nameof(GetMenuInternalAsync)));
                throw;
            }
            catch (Exception exception)
            {
                _logger.LogError(exception, exception.FormatForLog(exceptionMessage, nameof(GetMenuInternalAsync)));
                throw new MenuException(Strings.Exception_MenuReceivingFailed, exception);
            }
        }

        /// <summary>
        /// Searches the current level first, then all subcategories of this level together in one
        /// recursive call, so a match nearer the top wins; null or empty input returns null and
        /// ends the recursion.
        /// </summary>
        private Category GetCategory(IEnumerable<Category> categories, string categoryId)
        {
            Category category = null;
            var originalCategories = categories?.ToList();

            if (originalCategories != null && originalCategories.Any())
            {
                // Ids are compared with string equality, which is ordinal and case-sensitive.
                var selectedCategory = originalCategories.FirstOrDefault(c => c?.Id == categoryId);

                if (selectedCategory == null)
                {
                    var subcategories = originalCategories.Where(c => c.Categories?.Any() == true).SelectMany(c => c.Categories);
                    selectedCategory = GetCategory(subcategories, categoryId);
                }

                if (selectedCategory != null)
                {
                    // Returns a new category rather than the menu's own; Categories still points
                    // to the original subcategories.
                    category = new Category
                    {
                        Id = selectedCategory.Id,
                        Name = selectedCategory.Name,
                        Description = selectedCategory.Description,
                        Categories = selectedCategory.Categories,

                        Items = selectedCategory.Items?.Select(p => new Product
                        {
                            Id = p.Id,
                            Name = p.Name,
                            Images = p.Images,
                            Availability = p.Availability,
                            DietaryTags = p.DietaryTags
                        })?.ToList()
                    };
                }
            }

            return category;
        }

        /// <summary>
        /// Checks every item on the current level before descending, so if id 7 appears both at the
        /// top level and in a subcategory, the top-level product is returned.
        /// </summary>
        private Product GetProduct(IEnumerable<Category> categories, long productId)
        {
            Product product = null;
            var originalCategories = categories?.ToList();

            if (originalCategories != null && originalCategories.Any())
            {
                var internalCategories = originalCategories.ToList();

                // Null items are skipped through the null-conditional Id comparison.
                product = internalCategories.Where(c => c.Items?.Any() == true).SelectMany(c => c.Items).FirstOrDefault(product => product?.Id == productId);

                if (product == null)
                {
                    var subcategories = internalCategories.Where(c => c.Categories?.Any() == true).SelectMany(c => c.Categories);

                    // Recursion ends when a level has no subcategories, because the empty sequence
                    // fails the Any check.
                    product = GetProduct(subcategories, productId);
                }
            }

            return product;
        }

        // Search products by name and ingredients, when query string is not null nor empty.
        private List<Product> SearchProductsByQuery(IEnumerable<Category> categories, string query)
        {
            // Matching is case-insensitive: both sides are lowered invariantly, so the query "Chi"
            // matches a product named "Chicken" or an ingredient "chili".
            var products = new List<Product>();
            var originalCategories = categories?.ToList();

            if (originalCategories != null && originalCategories.Any() && !string.IsNullOrWhiteSpace(query))
            {
                query = query.ToLowerInvariant();
                var internalCategories = originalCategories.ToList();
                // A product matches on its name, the name of any entry in Ingredients, or any
                // string in IngredientsList.
                var categoryProducts = internalCategories.Where(c => c.Items?.Any() == true).SelectMany(c => c.Items).
                    Where(p => p?.Name?.ToLowerInvariant().Contains(query) == true || p?.Ingredients?.Any(ingredient => ingredient?.Name?.ToLowerInvariant()?.Contains(query) == true) == true || p?.IngredientsList?.Any(ingredient => ingredient?.ToLowerInvariant()?.Contains(query) == true) == true);
                var subcategories = internalCategories.Where(c => c.Categories?.Any() == true).SelectMany(c => c.Categories);

                // Results list this level's matches before deeper ones; a product placed in two
                // categories appears twice, since nothing removes duplicates.
                if (subcategories.Any())
                {
                    // The query passed down is already lowered, and lowering it again has no
                    // effect.
                    var subCategoryProducts = SearchProductsByQuery(subcategories, query);
                    categoryProducts = categoryProducts.Concat(subCategoryProducts);
                }
                products.AddRange(categoryProducts);
            }
            return products;
        }

        /// <summary>
        /// Flattens the whole tree into one list in level order, with this level's items first;
        /// duplicates are kept and null input gives an empty list.
        /// </summary>
        private List<Product> GetAllProducts(IEnumerable<Category> categories)
        {
            var products = new List<Product>();
            var originalCategories = categories?.ToList();

            if (originalCategories != null && originalCategories.Any())
            {
                var internalCategories = originalCategories.ToList();
                // Categories whose Items is null or empty are skipped, so SelectMany never reads a
                // null collection.
                var categoryProducts = internalCategories.Where(c => c.Items?.Any() == true).SelectMany(c => c.Items);
                var subcategories = internalCategories.Where(c => c.Categories?.Any() == true).SelectMany(c => c.Categories);

                if (subcategories.Any())
                {
                    var subCategoryProducts = GetAllProducts(subcategories);
                    categoryProducts = categoryProducts.Concat(subCategoryProducts);
                }

                products.AddRange(categoryProducts);
            }

            return products;
        }

        /// <summary>
        /// Collects products whose Id is in the requested set from every depth; the result can hold
        /// fewer products than ids, never more than one per id.
        /// </summary>
        private List<Product> GetProducts(IEnumerable<Category> categories, IEnumerable<long> productsIds)
        {
            var products = new List<Product>();
            var originalCategories = categories?.ToList();
            List<long> productsToFetch = productsIds?.ToList();

            if (originalCategories != null && originalCategories.Any() && productsToFetch?.Any() == true)
            {
                var internalCategories = originalCategories.ToList();
                // Contains on a List is a linear scan, so cost grows with items times requested
                // ids.
                var categoryProducts = internalCategories.Where(c => c.Items?.Any() == true).SelectMany(c => c.Items).Where(p => productsToFetch.Contains(p.Id));
                var subcategories = internalCategories.Where(c => c.Categories?.Any() == true).SelectMany(c => c.Categories);

                if (subcategories.Any())
                {
                    var subCategoryProducts = GetProducts(subcategories, productsIds);
                    categoryProducts = categoryProducts.Concat(subCategoryProducts);
                }

                products.AddRange(categoryProducts);
            }

            // Keeps one product per Id. This runs at every recursion level too, so a product
            // repeated across categories comes back once.
            products = products.DistinctBy(x => x.Id).ToList();

            return products;
        }
    }
}
