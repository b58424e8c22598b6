/*
 * Restaurant menu held as a tree of categories, each with products and sub-categories; Json.NET
 * builds it through the marked constructor. GetProduct finds a product by Id one level at a time
 * and also reports the category that directly holds it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Domain.Menu
{
    [JsonObject]
    public sealed class Menu
    {
        private IReadOnlyCollection<Category> _categories;

        [JsonConstructor]
        public Menu(long restaurantId, IEnumerable<Category> categories)
        {
            RestaurantId = restaurantId;
            // ToList copies the input, so later changes to the caller's sequence do not affect the
            // menu; a null input falls back to an empty list when read.
            Categories = categories?.ToList();
        }

        public long RestaurantId { get; }

        public IReadOnlyCollection<Category> Categories
        {
            // Null categories become an empty list on first read, so callers can enumerate without
            // null checks.
            get => _categories ?? (_categories = new List<Category>());
            [param: AllowNull]
            private set => _categories = value;
        }

        /// <summary>
        /// Returns null, with productCategory null, when no category at any depth holds the Id.
        /// </summary>
        public Product GetProduct(long productId, out Category productCategory)
        {
            return GetProduct(Categories, productId, out productCategory);
        }

        /// <summary>
        /// Checks the items of each category at this level first and takes the first match; only
        /// then does it descend one level into all sub-categories. Example: product 42 sits in
        /// sub-category B of top category A, is not in A.Items, so the recursion over [B] finds it
        /// and reports B.
        /// </summary>
        private Product GetProduct(IEnumerable<Category> categories, long productId, out Category productCategory)
        {
            Product result = null;
            productCategory = null;

            var categoryArray = categories?.ToList();

            // An empty level has nothing to search; this is where the recursion ends when no
            // category has sub-categories.
            if (categoryArray == null || !categoryArray.Any())
            {
                return result;
            }

            foreach (var category in categories)
            {
                if (category.Items?.Any() == true)
                {
                    result = category.Items.FirstOrDefault(product => product?.Id == productId);
                }

                if (result != null)
                {
                    productCategory = category;
                    break;
                }
            }

            if (result == null)
            {
                var categoriesWithSubCategories = categoryArray
                    .Where(c => c.Categories?.Any() == true)
                    .SelectMany(c => c.Categories);

                result = GetProduct(categoriesWithSubCategories, productId, out productCategory);
            }

            return result;
        }
    }
}
