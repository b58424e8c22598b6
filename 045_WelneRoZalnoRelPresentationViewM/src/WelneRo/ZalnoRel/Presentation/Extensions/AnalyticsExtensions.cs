/*
 * Extension methods on AppAnalytics turn menu, featured-product, upsell and cart data into
 * impression, select-item and add-to-cart event models. Each method hands TrackEvent a lambda, so
 * the model is built inside that delegate rather than at the call site, and TrackEvent decides
 * whether and when it runs. Product positions are reported 1-based. Price and currency are filled
 * only by the add-to-cart event; the other events leave them null.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using WelneRo.ZalnoRel.Application.AppConstants;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Analytics.Events;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.FeaturedProducts;

using WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory;
using FlexiMvvm.Collections;

namespace WelneRo.ZalnoRel.Presentation.Extensions
{
    public static class AnalyticsExtensions
    {
        /// <summary>
        /// Reports every product shown in the category list as one impression event. A preview
        /// category adds each of its product items, a product item adds itself, and any other item
        /// kind is skipped without using up a position. The counter runs across all categories, so
        /// positions are continuous: a preview with 3 products followed by a product item gives 1,
        /// 2, 3, 4.
        /// </summary>
        public static void TrackImpressionEvent(
           this AppAnalytics analytics,
           ObservableCollection<IMenuCategoryItemViewModel> categories)
        {
            analytics.TrackEvent(
                () =>
                {
                    var productList = new List<ProductListItemParamsModel>();
                    // Starts at 0 and is pre-incremented before use, so the first product gets
                    // position 1.
                    var index = 0;

                    foreach (var category in categories)
                    {
                        if (category is MenuCategoryPreviewItemViewModel previewCategory)
                        {
                            // Select is lazy, but AddRange enumerates it at once, so ++index still
                            // advances in list order. A preview with null ProductItems yields null
                            // here and adds nothing.
                            var itemsList = previewCategory.ProductItems?.Select(previewItem => MapMenuCategoryProductItemViewModelToProductListItemParamsModel(previewItem, ++index));
                            if (itemsList != null)
                            {
                                productList.AddRange(itemsList);
                            }
                        }
                        else if (category is MenuCategoryProductItemViewModel menuCategoryProductItem)
                        {
                            productList.Add(MapMenuCategoryProductItemViewModelToProductListItemParamsModel(menuCategoryProductItem, ++index));
                        }
                    }

                    return new ImpressionEventModel(productList);
                });
        }

        /// <summary>
        /// The position comes from Select's zero-based index plus one, so the first featured
        /// product is 1. A null name becomes an empty string.
        /// </summary>
        public static void TrackImpressionEvent(
          this AppAnalytics analytics,
          IEnumerable<FeaturedProductsItemViewModel> featuredProducts)
        {
            analytics.TrackEvent(
                () =>
                {
                    return new ImpressionEventModel(featuredProducts
                        .Select((item, index) =>
                             new ProductListItemParamsModel(
                           itemName: item.Name ?? "",
                           itemId: item.Id.ToString(),
                           index: index + 1,
                           quantity: null, price: null, currency: null, isSuggestedSell: false)));
                });
        }

        /// <summary>
        /// The caller's zero-based index is shifted to 1-based. The event always carries a single
        /// product with quantity 1, flagged as a suggested sell, and the item's cost goes into the
        /// event model as text.
        /// </summary>
        public static void TrackSuggestedSellEvent(
            this AppAnalytics analytics,
            UpsellItem selectedItem,
            int selectedItemIndex)
        {
            analytics.TrackEvent(
                () =>
                {
                    var productList = new ProductListItemParamsModel(
                        itemName: selectedItem.Name ?? "",
                        itemId: selectedItem.ProductId,
                        index: selectedItemIndex + 1,
                        quantity: 1,
                        price: null,
                        currency: null,
                        isSuggestedSell: true);
                    return new SelectItemEventModel(new List<ProductListItemParamsModel>() { productList }, selectedItem.Cost.ToString());
                });
        }

        /// <summary>
        /// Looks for the item first among the top-level entries of categories, then inside each
        /// preview category's product items. The position is relative to the collection it was
        /// found in, not the running position used by the impression event: the third product of a
        /// preview reports 3. If several previews contain it, the last match is kept. If it is
        /// found nowhere, index stays 0 and is reported as 1.
        /// </summary>
        public static void TrackSelectItem(
            this AppAnalytics analytics,
            ObservableCollection<IMenuCategoryItemViewModel> categories,
            MenuCategoryProductItemViewModel menuCategoryItemViewModel)
        {
            analytics.TrackEvent(
                () =>
                {
                    var index = 0;
                    if (categories.Contains(menuCategoryItemViewModel))
                    {
                        index = categories.IndexOf(menuCategoryItemViewModel);
                    }
                    else
                    {
                        foreach (var category in categories.OfType<MenuCategoryPreviewItemViewModel>())
                        {
                            if (category.ProductItems.Contains(menuCategoryItemViewModel))
                            {
                                index = category.ProductItems.IndexOf(menuCategoryItemViewModel);
                            }
                        }
                    }

                    return new SelectItemEventModel(new List<ProductListItemParamsModel>()
                        {
                            new ProductListItemParamsModel(
                                itemName: menuCategoryItemViewModel.Title,
                                itemId: menuCategoryItemViewModel.Id.ToString(),
                                index: index + 1,
                                quantity: null, price: null, currency: null, isSuggestedSell: false)
                        });
                });
        }

        public static void TrackAddToCart(
            this AppAnalytics analytics,
            Product product,
            double? cost,
            string productSize,
            string customizations,
            string boosts,
            string restaurantId,
            string transactionId,
            string buttonText,
            bool isSuggestedSell)
        {
            // Invariant culture keeps '.' as the decimal separator on any device locale, so 4.5
            // becomes "4.5". A null cost gives a null string here and a null price below.
            var costString = cost?.ToString(CultureInfo.InvariantCulture);

            analytics.TrackEvent(
                () =>
                {
                    // The same cost string fills both positional cost arguments. An empty or null
                    // boosts string becomes null; any other value is wrapped in a one-element
                    // array. Quantity is the fixed single-product constant.
                    return new AddToCartEventModel(
                        product.Id.ToString(),
                        product.Name,
                        Constants.AppAnalytics.SingleProductQuantity,
                        null,
                        product.Name,
                        costString,
                        customizations,
                        productSize,
                        string.IsNullOrEmpty(boosts) ? null : new[] { boosts },
                        null,
                        null,
                        null,
                        null,
                        false,
                        false,
                        costString,
                        Constants.AppAnalytics.DefaultCurrency,
                        new List<ProductListItemParamsModel>()
                        {
                            new ProductListItemParamsModel(
                                itemName: product.Name,
                                itemId: product.Id.ToString(),
                                index: null,
                                quantity: Constants.AppAnalytics.SingleProductQuantity,
                                price: cost,
                                currency: Constants.AppAnalytics.DefaultCurrency,
                                isSuggestedSell: isSuggestedSell)
                        });
                });
        }

        /// <summary>
        /// Shared mapper for menu-category products. A null title becomes an empty string, and the
        /// index is used as given, so callers pass it already 1-based.
        /// </summary>
        internal static ProductListItemParamsModel MapMenuCategoryProductItemViewModelToProductListItemParamsModel(
           MenuCategoryProductItemViewModel menuCategoryProductItem, int index)
           => new ProductListItemParamsModel(
                   itemName: menuCategoryProductItem.Title ?? "",
                   itemId: menuCategoryProductItem.Id.ToString(),
                   index: index,
                   quantity: null, price: null, currency: null, isSuggestedSell: false);
    }
}
