/*
 * Builds analytics event models for the ordering screens and hands them to
 * AppAnalytics.TrackEvent. It covers add-to-cart for combo bundles (new or updated), single
 * customized products and reorders; impressions for product lists; and select-item events. Every
 * public method passes TrackEvent a lambda that builds the model, rather than a finished model.
 * List positions are 1-based and are worked out from the list the item came from: a flattened
 * grouped collection, the current combo slot's available items, or a recursive walk over combo
 * menu items. Several overloads call AppAnalytics.Instance instead of the analytics instance they
 * extend.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Analytics.Events;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Presentation.Views;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductCategorySelector;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders;

namespace WelneRo.BrilaRex.Presentation
{
    public static class AnalyticsExtensions
    {
        /// <summary>
        /// Currency code passed to every add-to-cart event built here, next to the price text.
        /// </summary>
        private const string Currency = "USD";

        /// <summary>
        /// Add-to-cart for a new combo bundle. Each child product of the request becomes a product
        /// entry that carries the request's suggested-sell flag. Type, contents, price and content
        /// ids come from the bundle state, not from the request. The two mode flags are true only
        /// for ComboReviewMode.Default and ComboReviewMode.Extended respectively, so any other mode
        /// reports both as false.
        /// </summary>
        public static void TrackAddToCart(this AppAnalytics analytics, AddProductRequest addProductRequest,
            ComboBundleState comboBundleState, ComboReviewParameters comboReviewParameters)
        {
            analytics.TrackEvent(() =>
            {
                var products = addProductRequest.ChildProducts.Select(x =>
                    new ProductListItemParamsModel(x.Name, x.ProductId, null, x.Quantity, null, null, addProductRequest.IsSuggestedSell, true));
                var type = comboBundleState.Bundle.BundleTypeId;
                // Joins the names of the filled slots. Slots whose SelectedItem is null are
                // skipped, so a bundle with "Burger" and "Fries" chosen and one empty slot gives
                // "Burger + Fries".
                var contents = string.Join(" + ", comboBundleState.Bundle.Items.Select(x => x.SelectedItem).Where(x => x != null).Select(x => x.Name));
                var quantity = addProductRequest.Quantity;
                var price = comboBundleState.Bundle.Price.ToString();
                // Ids come from the same non-null selected items as the contents string, so names
                // and ids stay in the same order.
                var contentIds = comboBundleState.Bundle.Items.Select(x => x.SelectedItem)
                    .Where(x => x != null).Select(x => x.Id)?.ToList();
                return new AddToCartEventModel(
                    type,
                    contents,
                    quantity,
                    null,
                    null,
                    price,
                    null,
                    null,
                    null,
                    contentIds,
                    null,
                    null,
                    null,
                    comboReviewParameters.Mode == ComboReviewMode.Default,
                    comboReviewParameters.Mode == ComboReviewMode.Extended,
                    comboBundleState.Bundle.Price.ToString(),
                    Currency,
                    products);
            });
        }

        /// <summary>
        /// Same event shape as the add-request overload, but built from an update request. Here the
        /// mode flags compare against UpdateDefaultBundle and UpdateExtendedBundle instead of
        /// Default and Extended.
        /// </summary>
        public static void TrackAddToCart(this AppAnalytics analytics, UpdateProductRequest updateProductRequest,
            ComboBundleState comboBundleState, ComboReviewParameters comboReviewParameters)
        {
            analytics.TrackEvent(() =>
            {
                var products = updateProductRequest.ChildProducts.Select(x =>
                    new ProductListItemParamsModel(x.Name, x.ProductId, null, x.Quantity, null, null, updateProductRequest.IsSuggestedSell, true));
                var type = comboBundleState.Bundle.BundleTypeId;
                var contents = string.Join(" + ", comboBundleState.Bundle.Items.Select(x => x.SelectedItem).Where(x => x != null).Select(x => x.Name));
                var quantity = updateProductRequest.Quantity;
                var price = comboBundleState.Bundle.Price.ToString();
                var contentIds = comboBundleState.Bundle.Items.Select(x => x.SelectedItem)
                    .Where(x => x != null).Select(x => x.Id)?.ToList();
                return new AddToCartEventModel(
                    type,
                    contents,
                    quantity,
                    null,
                    null,
                    price,
                    null,
                    null,
                    null,
                    contentIds,
                    null,
                    null,
                    null,
                    comboReviewParameters.Mode == ComboReviewMode.UpdateDefaultBundle,
                    comboReviewParameters.Mode == ComboReviewMode.UpdateExtendedBundle,
                    comboBundleState.Bundle.Price.ToString(),
                    Currency,
                    products);
            });
        }

        /// <summary>
        /// Add-to-cart for a single customized product. Modifiers are split into extras, added,
        /// replaced, removed and selected options, each sent as a list of names. The item name slot
        /// carries the size name, not the product name.
        /// </summary>
        public static void TrackAddToCart(this AppAnalytics analytics, CurrentProductInfo currentProductInfo, bool isSuggestedSell, string sizeName)
        {
            analytics.TrackEvent(() =>
            {
                // Quantity is fixed at 1 here and in the single product entry, whatever the
                // product's own settings.
                var quantity = 1;
                var price = currentProductInfo.TotalCost.ToString();
                var itemName = sizeName;
                var extras = currentProductInfo.ProductModifiers.GetExtraModifiers().Select(modifier => modifier.Name).ToList();
                var added = currentProductInfo.ProductModifiers.GetAddedModifiers().Select(modifier => modifier.Name).ToList();
                var replaced = currentProductInfo.ProductModifiers.GetReplacedModifiers().Select(modifier => modifier.Name).ToList();
                var removed = currentProductInfo.ProductModifiers.GetRemovedModifiers().Select(modifier => modifier.Name).ToList();
                var selectedOptions = currentProductInfo.ProductModifiers.GetSelectedOptions().Select(option => option.Name).ToList();
                // The event-level suggested-sell flag is always false in this overload;
                // isSuggestedSell reaches only the product entry below.
                var suggestedSell = false;
                var interactiveSummary = false;
                var totalPriceText = currentProductInfo.TotalCost.ToString();
                var currency = Currency;
                var products = new List<ProductListItemParamsModel>
                {
                    new ProductListItemParamsModel(
                        currentProductInfo.Name,
                        currentProductInfo.Id,
                        null,
                        1,
                        null,
                        null,
                        isSuggestedSell,
                        true)
                };

                return new AddToCartEventModel(
                    null,
                    null,
                    quantity,
                    null,
                    null,
                    price,
                    null,
                    itemName,
                    extras,
                    added,
                    replaced,
                    removed,
                    selectedOptions,
                    suggestedSell,
                    interactiveSummary,
                    totalPriceText,
                    currency,
                    products);
            });
        }

        /// <summary>
        /// Add-to-cart for a reorder. The product entries come from the reorder result's order,
        /// while quantity, product names and price text come from the recent-order view model. The
        /// names list goes in the same argument position that the combo overloads use for content
        /// ids.
        /// </summary>
        public static void TrackAddToCart(this AppAnalytics analytics, RecentOrderItemViewModel order, ReorderResult reorderResult)
        {
            AppAnalytics.Instance.TrackEvent(() =>
            {
                var products = reorderResult.Order.Products.Select(x =>
                    new ProductListItemParamsModel(x.Name, x.ProductId, null, x.Quantity, null, null, false, true));
                // Total quantity across the old order, e.g. products with quantities 2 and 1
                // report 3.
                var quantity = order.Order.Products.Sum(x => x.Quantity);
                var price = order.TotalCostText;
                var itemName = order.Order.Products.Select(x => x.Name)?.ToList();
                return new AddToCartEventModel(
                    null,
                    null,
                    quantity,
                    null,
                    null,
                    price,
                    null,
                    null,
                    null,
                    itemName,
                    null,
                    null,
                    null,
                    false,
                    false,
                    order.TotalCostText,
                    Currency,
                    products);
            });
        }

        /// <summary>
        /// Impression for a grouped submenu list. All groups are flattened in order, so positions
        /// run on across group boundaries.
        /// </summary>
        public static void TrackImpression(this AppAnalytics analytics, ObservableCollection<GroupingObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>> products)
        {
            AppAnalytics.Instance.TrackEvent(() =>
            {
                List<SubmenuProductItemViewModel> items = new List<SubmenuProductItemViewModel>();

                // Copying every group into one list lets the Select index below give a position
                // across the whole list: groups of 2 and 3 items get positions 1 to 5.
                foreach (var product in products)
                {
                    items.AddRange(product.ToList());
                }

                return (new ImpressionEventModel(items.Select((item, idx) => new ProductListItemParamsModel(
                    item.Title,
                    item.Id,
                    idx + 1,
                    1,
                    null,
                    null,
                    false,
                    true)).ToList()));
            });
        }

        /// <summary>
        /// Impression for a single group. Positions are i + 1 within that group only, and each
        /// entry has quantity 1.
        /// </summary>
        public static void TrackImpression(this AppAnalytics analytics, GroupingObservableCollection<ISectionHeaderViewModel, ProductItemViewModel> group, bool isSuggestedSell)
        {
            analytics.TrackEvent(() => new ImpressionEventModel(group.Select((x, i) =>
                new ProductListItemParamsModel(x.Name, x.Id, i + 1, 1, null, null, isSuggestedSell, true))));
        }

        /// <summary>
        /// Numbering starts at 0 so that GetAnalyticsItems gives the first leaf position 1.
        /// </summary>
        public static void TrackImpression(this AppAnalytics analytics, IReadOnlyCollection<ComboBundleMenuItem> comboBundleMenuItems, bool isSuggestedSell)
        {
            AppAnalytics.Instance.TrackEvent(() => new ImpressionEventModel(GetAnalyticsItems(comboBundleMenuItems, isSuggestedSell)));
        }

        /// <summary>
        /// Select-item inside a combo wizard step. The position is the product's index among the
        /// current slot's AvailableItems, matched by Id.
        /// </summary>
        public static void TrackSelectItem(this AppAnalytics analytics, ProductItemViewModel productItemViewModel,
            IComboBundleContainer comboBundleContainer, bool isSuggestedSell)
        {
            analytics.TrackEvent(() =>
            {
                var currentItem = comboBundleContainer.GetCurrentItem();
                // Looks up the matching element first and then asks for its index, so the position
                // follows the order of AvailableItems.
                var index = currentItem.AvailableItems.IndexOf(currentItem.AvailableItems
                    .FirstOrDefault(x => x.Id == productItemViewModel.Id));
                var products = new List<ProductListItemParamsModel>
                {
                    new ProductListItemParamsModel(productItemViewModel.Name, productItemViewModel.Id, index + 1, 1,
                        null, null, isSuggestedSell, true)
                };

                return new SelectItemEventModel(products, null);
            });
        }

        /// <summary>
        /// Select-item in a grouped submenu. It reports the product's absolute position in the
        /// flattened list, the same numbering TrackImpression uses for this collection.
        /// </summary>
        public static void TrackSelectItem(this AppAnalytics analytics, SubmenuProductItemViewModel product, ObservableCollection<GroupingObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>> items)
        {
            analytics.TrackEvent(() =>
            {
                // The group is found by reference equality (==) on the product view model, not by
                // Id.
                var group = items.FirstOrDefault(x => x.Any(c => c == product));
                int groupIndex = items.IndexOf(group);
                int elementIndex = group.IndexOf(product);
                // Counts all items in earlier groups and adds the index inside the product's
                // group. For example, groups of 3 and 4 with the product at index 1 of the second
                // group give 3 + 1 = 4, reported as position 5.
                int index = items.Take(groupIndex).Sum(x => x.Count()) + elementIndex;

                var products = new List<ProductListItemParamsModel>
                {
                    new ProductListItemParamsModel(product.Title, product.Id, index + 1, 1,
                        null, null, false, true)
                };
                return new SelectItemEventModel(products, null);
            });
        }

        /// <summary>
        /// Select-item when the combo step is split into categories. The position is counted inside
        /// the category's item list, not across all categories.
        /// </summary>
        public static void TrackSelectItem(this AppAnalytics analytics, ProductItemViewModel product,
            IComboBundleContainer comboBundleContainer, ProductCategorySelectorViewModel productCategorySelectorViewModel, bool isSuggestedSell)
        {
            analytics.TrackEvent(() =>
            {
                var currentMenuItem = comboBundleContainer.GetCurrentItem();
                // Uses the category marked IsSelected and falls back to the first category when
                // none is selected.
                var selectedGroup = productCategorySelectorViewModel.ProductCategories?.FirstOrDefault(item => item.IsSelected) ?? productCategorySelectorViewModel.ProductCategories?.FirstOrDefault();
                // Matches the chosen category to the current slot's available item by Id, then
                // looks for the product by Id inside that item's Items.
                var group = currentMenuItem.AvailableItems.FirstOrDefault(x => x.Id == selectedGroup.Id);
                var index = group.Items.IndexOf(group.Items.FirstOrDefault(x => x.Id == product.Id));

                var productsListModel = new List<ProductListItemParamsModel>
                {
                    new ProductListItemParamsModel(product.Name, product.Id, index + 1, 1,
                        null, null, isSuggestedSell, true)
                };

                return new SelectItemEventModel(productsListModel, null);
            });
        }

        /// <summary>
        /// Recursively flattens combo menu items into product entries numbered from startIndex + 1.
        /// Only leaves produce entries; an item with children contributes its children in place of
        /// itself. Because it uses yield, nothing runs until the result is enumerated.
        /// </summary>
        private static IEnumerable<ProductListItemParamsModel> GetAnalyticsItems(
            IEnumerable<ComboBundleMenuItem> comboBundleMenuItems, bool isSuggestedSell, int startIndex = 0)
        {
            foreach (var item in comboBundleMenuItems)
            {
                // A null or empty Items collection both count as a leaf, since != true covers both
                // null and false.
                if (item.Items?.Any() != true)
                {
                    yield return new ProductListItemParamsModel(item.Name, item.Id, ++startIndex, 1, null, null, isSuggestedSell, true);
                }
                else
                {
                    // The child walk starts from the current counter, so its first leaf gets the
                    // next number.
                    foreach (var childeItem in GetAnalyticsItems(item.Items, isSuggestedSell, startIndex ))
                    {
                        // Advances the outer counter once per child yielded so the numbering stays
                        // continuous. For example, leaf A, then a group with B and C, then leaf D,
                        // gives A=1, B=2, C=3, D=4: after the group the counter is 3, so D gets 4.
                        startIndex++;
                        yield return childeItem;
                    }
                }
            }
        }
    }
}
