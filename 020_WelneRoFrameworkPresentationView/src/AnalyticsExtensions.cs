/*
 * Extension methods on AppAnalytics that turn checkout, upsell, submenu and purchase data into
 * analytics event models, priced in the one USD currency constant. Most methods hand TrackEvent a
 * lambda, so the model is built inside that lambda rather than at the call site. Purchase tracking
 * first builds an ecommerce event through an injected factory and reports it. It then reports a
 * separate PurchaseEventModel whose product list comes from GetProductsList, which expands combo
 * bundles into their child products through ForEachProduct.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using DynamicData;
using FlexiMvvm.Collections;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Analytics.Events;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.Presentation.Views.Menu.Submenu;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.PaymentMethods;
using SubmitOrderResponse = WelneRo.Framework.Core.Services.OloPayment.SubmitOrderResponse;
using AddToCartEventModel = WelneRo.Framework.Analytics.Events.AddToCartEventModel;

namespace WelneRo.Framework.Presentation.Views
{
    public static class AnalyticsExtensions
    {
        /// <summary>
        /// Currency code attached to every price-bearing event built here.
        /// </summary>
        private const string Currency = "USD";

        public static void TrackAddPaymentMethod(
            this AppAnalytics analytics,
            string paymentMethod,
            double? value = null)
        {
            analytics.TrackEvent(() =>
                new AddPaymentMethodEventModel(paymentMethod, Currency, value));
        }

        public static void TrackBeginCheckout(
            this AppAnalytics analytics,
            CheckoutOrder order)
        {
            // Each product's index is the position IndexOf finds in the order's product list, so
            // products that compare equal share the index of the first one.
            analytics.TrackEvent(() =>
                new BeginCheckoutEventModel(order.Order.Total, Currency, order.Order.Products.Select(x =>
                    new ProductListItemParamsModel(
                        itemName: x.Name,
                        itemId: x.ProductId,
                        index: order.Order.Products.IndexOf(x),
                        quantity: x.Quantity,
                        price: x.TotalCost,
                        currency: Currency,
                        isSuggestedSell: x.IsSuggestedSell(),
                        includeCategory: true))));
        }

        public static void TrackAddToCart(
            this AppAnalytics analytics,
            UpsellItem upsellItem,
            IList<UpsellPickerItemViewModel> items)
        {
            // Reports quantity 1, and the cost string fills two slots. The list entry's index is
            // the 1-based position of the first picker item with the same ProductId: a match at
            // position 2 gives 3. When nothing matches, FirstOrDefault yields null and IndexOf
            // normally gives -1, so the index becomes 0.
            analytics.TrackEvent(() =>
                new AddToCartEventModel(
                    upsellItem.ProductId,
                    upsellItem.Name,
                    1,
                    null,
                    null,
                    upsellItem.Cost.ToString(),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    false,
                    false,
                    upsellItem.Cost.ToString(),
                    Currency,
                    new List<ProductListItemParamsModel>()
                    {
                        new ProductListItemParamsModel(upsellItem.Name, upsellItem.ProductId, items.IndexOf(
                            items.FirstOrDefault(x => x.ProductId == upsellItem.ProductId)) + 1, 1, upsellItem.Cost,
                            Currency, true, true)
                    }));
        }

        public static void TrackSelectItem(
            this AppAnalytics analytics,
            UpsellItem upsellItem,
            IList<UpsellPickerItemViewModel> items,
            bool mivolioChangesEnabled)
        {
            // When the flag is set, only the name is sent. Otherwise a one-item list is sent with
            // the 1-based picker position and with price and currency left null.
            analytics.TrackEvent(() =>
                mivolioChangesEnabled
                    ? new SelectItemEventModel(upsellItem.Name)
                    : new SelectItemEventModel(new List<ProductListItemParamsModel>()
                    {
                        new ProductListItemParamsModel(upsellItem.Name, upsellItem.ProductId, items.IndexOf(
                            items.FirstOrDefault(x => x.ProductId == upsellItem.ProductId)) + 1, 1, null, null, true, true),
                    }));
        }

        public static void TrackSelectItem(this AppAnalytics analytics,
            SubmenuProductItemViewModel productItem,
            ObservableCollection<ObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>> items,
            bool mivolioChangesEnabled)
        {
            analytics.TrackEvent(() =>
            {
                if (mivolioChangesEnabled)
                {
                    return new SelectItemEventModel(productItem.Title);
                }

                // Finds the section that holds the item by reference, then its position among
                // sections and the item's position inside it.
                var section = items.FirstOrDefault(x => x.Any(c => c == productItem));
                var sectionIndex = items.IndexOf(section);
                var itemIndex = section.IndexOf(productItem);
                // Flattened position is the item count of all earlier sections plus the position
                // in this one. With sections of 3 and 4 items, the second item of the second
                // section gives 3 + 1 = 4, reported as 5.
                var index = items.Take(sectionIndex).Sum(x => x.Count) + itemIndex;

                return new SelectItemEventModel(new List<ProductListItemParamsModel>()
                {
                    new ProductListItemParamsModel(productItem.Title, productItem.Id, index + 1, 1, null, null, false, true),
                });
            });
        }

        public static void TrackImpression(this AppAnalytics analytics,
            ObservableCollection<ObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>> items)
        {
            // Flattens sections in order and numbers items from 1, with no quantity, price or
            // currency.
            analytics.TrackEvent(() => new ImpressionEventModel(
                items.SelectMany(x => x).ToList().Select((x, i) =>
                    new ProductListItemParamsModel(
                        itemName: x.Title,
                        itemId: x.Id,
                        index: i + 1,
                        quantity: null,
                        price: null,
                        currency: null,
                        isSuggestedSell: false,
                        includeCategory: true)).ToList()));
        }

        public static void TrackViewItem(this AppAnalytics analytics,
            ObservableCollection<ObservableCollection<ISectionHeaderViewModel, SubmenuProductItemViewModel>> items)
        {
            // Same flattening and numbering as the impression event, but includeCategory is left
            // at the constructor's default.
            analytics.TrackEvent(() => new ViewItemEventModel(
                items.SelectMany(x => x).ToList().Select((x, i) =>
                    new ProductListItemParamsModel(
                        itemName: x.Title,
                        itemId: x.Id,
                        index: i + 1,
                        quantity: null,
                        price: null,
                        currency: null,
                        isSuggestedSell: false)).ToList()));
        }

        /// <summary>
        /// Reports a purchase twice. The first report is the factory's ecommerce event through
        /// Analytics.Current. The second is a PurchaseEventModel through AppAnalytics.Instance, so
        /// the analytics argument itself is not used.
        /// </summary>
        public static async Task TrackPurchaseEventAsync(this AppAnalytics analytics,
            SubmitOrderResponse submitOrderResponse, Order order, bool isGiftCardApplied, bool isCreditCardApplied,
            CheckoutPaymentMethodsViewModel paymentMethodsViewModel, IPurchaseAnalyticsEventFactory purchaseAnalyticsEventFactory)
        {
            // Gift card type, balance and leftover amount are filled only when a gift card was
            // applied; otherwise all three stay null.
            var giftCardType = isGiftCardApplied ? paymentMethodsViewModel.SelectedGiftCard?.PaymentType?.Code : null;
            var giftCardBalance = isGiftCardApplied ? paymentMethodsViewModel.SelectedGiftCard?.Balance : null;
            var giftCardAmount = isGiftCardApplied
                ? GiftBalanceAmount(submitOrderResponse, paymentMethodsViewModel)
                : null;
            // The factory receives the same gift card values that go into the second event, so
            // both reports agree.
            var analyticsPurchaseEvent = await purchaseAnalyticsEventFactory.CreatePurchaseEventAsync(submitOrderResponse,order,isGiftCardApplied,isCreditCardApplied,giftCardType,giftCardAmount,giftCardBalance);
            Application.Analytics.Analytics.Current.TrackEcommercePurchase(analyticsPurchaseEvent);
            // The tax value sent is SalesTax plus TotalFees, converted to a string.
            AppAnalytics.Instance.TrackEvent(() =>
                new PurchaseEventModel(
                    submitOrderResponse.Total,
                    order.Location.LocationInfo.LocationId.ToString(),
                    isGiftCardApplied,
                    isCreditCardApplied,
                    Currency,
                    (submitOrderResponse.SalesTax + submitOrderResponse.TotalFees).ToString(),
                    submitOrderResponse.OloId,
                    GetProductsList(order.Products),
                    giftCardType,
                    giftCardAmount,
                    giftCardBalance));
        }

        /// <summary>
        /// Returns the card balance left after covering the order total, floored at zero. A balance
        /// of 50 against a total of 30 gives 20, and a balance of 20 gives 0. Returns null when no
        /// card is selected or it has no balance.
        /// </summary>
        private static double? GiftBalanceAmount(SubmitOrderResponse submitResult,
            CheckoutPaymentMethodsViewModel paymentMethodsViewModel)
        {
            var giftCardBalance = paymentMethodsViewModel.SelectedGiftCard?.Balance;
            if (giftCardBalance is null) return null;
            giftCardBalance = paymentMethodsViewModel.SelectedGiftCard.Balance;
            var orderTotal = submitResult.Total;
            return giftCardBalance > orderTotal ? giftCardBalance - orderTotal : 0;
        }

        /// <summary>
        /// Products that are not bundles are listed as themselves. A combo bundle is replaced by
        /// its children, which carry the bundle's suggested-sell flag, and a bundle whose child
        /// list is null or empty adds nothing.
        /// </summary>
        private static List<ProductListItemParamsModel> GetProductsList(IReadOnlyCollection<OrderProduct> orderProducts)
        {
            var products = new List<ProductListItemParamsModel>();
            foreach (var item in orderProducts)
            {
                var isSuggestedSell = item.IsSuggestedSell();
                // The out values of IsComboBundle are discarded; only the yes-or-no answer decides
                // the branch.
                if (item.IsComboBundle(out _, out _))
                {
                    var hasChildProducts = item.ChildProducts?.Any();
                    if (hasChildProducts != null && (bool)hasChildProducts)
                        foreach (var product in item.ChildProducts)
                        {
                            ForEachProduct(products, product, isSuggestedSell, item);
                        }
                }
                else
                {
                    ForEachProduct(products, item, isSuggestedSell, null);
                }
            }

            return products;
        }

        internal static void ForEachProduct(List<ProductListItemParamsModel> list, OrderProduct item,
            bool isSuggestedSell, OrderProduct parent)
        {
            // The bundle's first child takes the parent's TotalCost, and other children and
            // non-bundle items keep their own. For a bundle costing 12 with children costing 0 and
            // 1.5, the list gets 12 and 1.5.
            var itemcost = parent?.ChildProducts?.FirstOrDefault() == item ? parent.TotalCost : item.TotalCost;
            list.Add(new ProductListItemParamsModel(
                itemName: item.Name,
                itemId: item.ProductId,
                index: null,
                quantity: item.Quantity,
                price: itemcost,
                currency: Currency,
                isSuggestedSell: isSuggestedSell,
                includeCategory: true));
        }
    }
}
