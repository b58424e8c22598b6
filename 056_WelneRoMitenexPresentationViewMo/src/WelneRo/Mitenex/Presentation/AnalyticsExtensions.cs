/*
 * Adds tracking helpers to AppAnalytics for product detail and welcome screens. Each helper passes
 * TrackEvent a lambda that builds the event model, so the model is built from screen state
 * whenever TrackEvent invokes it. The two TrackAddToCart overloads share the same event shape:
 * quantity 1, currency "USD", screen "pdp", and the total price as both price and value. They
 * differ in that the single-product overload sends one item, while the tacos overload sends one
 * item per product group and numbers their modifier keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Analytics.Events;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ModifiersGroup;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
using Product = WelneRo.Framework.Core.Services.Menu.Product;

namespace WelneRo.Mitenex.Presentation
{
    public static class AnalyticsExtensions
    {
        /// <summary>
        /// Add-to-cart event for a single product, built from its detail collection and the combo
        /// bundle state.
        /// </summary>
        public static void TrackAddToCart(this AppAnalytics appAnalytics,
            Product product,
            double totalPrice,
            ProductDetailsObservableCollection productDetailsCollection,
            IExtraComboBundleInteractor extraComboBundleInteractor,
            bool isExtraComboBundleActive,
            bool isSuggestedSell)
        {
            appAnalytics.TrackEvent(() =>
            {
                // Maps each modifier group title to the titles of its selected items. Group titles
                // must be unique or ToDictionary throws, and a group returning null selections
                // maps to null.
                var modifiesGroup = productDetailsCollection.ModifiersGroups
                    .ToDictionary(x => x.Key.Title,
                        x => x.GetSelectedItems()
                            ?.Select(i => i.Title)
                            .ToList());

                // Only bundle items with a selection are kept, keyed by item name. If the
                // interactor returns null, the `?.` makes the whole dictionary null.
                Dictionary<string, string> extraComboBundle = extraComboBundleInteractor
                    .GetExtraComboBundleItems()
                    ?.Where(item => item.SelectedItem != null)
                    .ToDictionary(x => x.Name, x => x.SelectedItem.Name);

                // Null modifier lists are flattened as empty lists. Extras are sent only while the
                // bundle is active and are null otherwise. Prices are formatted with ToString, so
                // they follow the current culture.
                return new AddToCartEventModel(
                    itemId: product.Id,
                    itemName: product.Name,
                    price: totalPrice.ToString(),
                    screenName: "pdp",
                    size: productDetailsCollection.Header.SelectedProductSize.Id,
                    quantity: 1,
                    itemCategory: default, sides: default, replaced: default, removed: default, options: default, isChoose2Mode: false, currency: "USD",
                    added: modifiesGroup.SelectMany(x => x.Value ?? new List<string>()),
                    extra: (isExtraComboBundleActive ? extraComboBundle : default)?.Values, isComboMode: isExtraComboBundleActive,
                    value: totalPrice.ToString(),
                    items: new List<ProductListItemParamsModel>
                    {
                        new ProductListItemParamsModel(
                            product.Name,
                            product.Id,
                            default,
                            1,
                            totalPrice,
                            "USD",
                            isSuggestedSell)
                    });
            });
        }

        /// <summary>
        /// Add-to-cart event for several product groups on the tacos screen. Each group becomes its
        /// own item, and totalPrice covers them all.
        /// </summary>
        public static void TrackAddToCart(this AppAnalytics appAnalytics,
            List<TacosProductGroupObservableCollection> products,
            double totalPrice,
            TacosObservableCollection tacosObservableCollection,
            IExtraComboBundleInteractor extraComboBundleInteractor,
            bool isExtraComboBundleActive,
            bool isSuggestedSell)
        {
            appAnalytics.TrackEvent(() =>
            {
                // An empty dictionary is used when the bundle is inactive, but the extra argument
                // below becomes null in that case anyway.
                var extraComboBundle = new Dictionary<string, string>();

                if (isExtraComboBundleActive)
                {
                    extraComboBundle = extraComboBundleInteractor
                        .GetExtraComboBundleItems()
                        .Where(item => item.SelectedItem != null)
                        .ToDictionary(x => x.Name, x => x.SelectedItem.Name);
                }

                var modifiers = new List<Dictionary<string, List<string>>>();

                // The Select adds each group's modifiers to the list as a side effect. The ToList
                // forces this to run before the list is read below; without it the list would
                // still be empty. Each item carries its product's own Cost rather than the total
                // price.
                var comboGroups = products.Select(product =>
                {
                    Dictionary<string, List<string>> modifier = product.ModifiersGroups
                        .ToDictionary(x => x.Key.Title,
                            x => x.GetSelectedItems()
                                ?.Select(i => i.Title)
                                .ToList());

                    modifiers.Add(modifier);
                    return new ProductListItemParamsModel(
                        product.Product.Name,
                        product.Product.Id,
                        default,
                        1,
                        product.Product.Cost,
                        "USD",
                        isSuggestedSell);
                }).ToList();

                // Keys get a space and the 1-based group position, so the same title in two groups
                // stays distinct. For example, "Salsa" in the first and second groups becomes
                // "Salsa 1" and "Salsa 2".
                Dictionary<string, List<string>> modifies = modifiers
                    .SelectMany(((x, i) => x.Select(pair =>
                        new KeyValuePair<string, List<string>>(pair.Key + ' ' + (i + 1), pair.Value))))
                    .ToDictionary(pair => pair.Key, pair => pair.Value);
                
                // Item id and name stay default because the event covers several products, which
                // are listed individually in items.
                return new AddToCartEventModel(
                    itemId: default,
                    itemName: default,
                    price: totalPrice.ToString(),
                    screenName: "pdp",
                    size: tacosObservableCollection.Header.SelectedProductSize.Id,
                    quantity: 1,
                    itemCategory: default, sides: default, replaced: default, removed: default, options: default, isChoose2Mode: false, currency: "USD",
                    added: modifies.SelectMany(x => x.Value ?? new List<string>()),
                    extra: (isExtraComboBundleActive ? extraComboBundle : default)?.Values, isComboMode: isExtraComboBundleActive,
                    value: totalPrice.ToString(),
                    items: comboGroups);
            });
        }

        /// <summary>
        /// Select-item event for a welcome menu entry, sending its position in the grouped
        /// collection.
        /// </summary>
        public static void TrackSelectItem(this AppAnalytics analytics,
            WelcomeMenuItemViewModel item,
            GroupingObservableCollection menuItems)
        {
            analytics.TrackEvent(() =>
            {
                // Adding 1 turns the 0-based index into a 1-based position, so the third entry is
                // sent as 3.
                var index = menuItems.IndexOf(item);

                return new SelectItemEventModel(
                    new List<ProductListItemParamsModel>
                    {
                        new ProductListItemParamsModel(
                            item.Title,
                            item.Id,
                            index + 1, default, default, default, false)
                    });
            });
        }
    }
}
