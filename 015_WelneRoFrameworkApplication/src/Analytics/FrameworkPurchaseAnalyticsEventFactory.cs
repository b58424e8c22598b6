/*
 * Turns a submitted order into an ecommerce purchase event. It loads the menu for the order's
 * location, maps each order product to item events, and combines them with totals taken from the
 * submit response. Combo bundles expand into one item per child product, while other products are
 * looked up in the menu, and a lookup that finds nothing adds no item. The overload with gift card
 * details builds the same event and then adds the gift card fields, each wrapped in double braces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.OloPayment;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Application.Analytics
{
    public class FrameworkPurchaseAnalyticsEventFactory : IPurchaseAnalyticsEventFactory
    {
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<FrameworkPurchaseAnalyticsEventFactory>();
        private readonly IMenuService _menuService;

        public FrameworkPurchaseAnalyticsEventFactory( IMenuService menuService )
        {
            _menuService = menuService;
        }

        protected virtual AnalyticsPurchaseItemEvent CreatePurchaseComboItemEvent(
            Core.Services.Order.Models.OrderProduct parentProduct,
            Core.Services.Order.Models.OrderProduct comboProduct,
            Menu menu )
        {
            // The first child carries the parent's total cost and each later child its own.
            // Example: parent total 9.99 with children A and B reports 9.99 for A and B's own
            // total cost for B. The variant is null when the child has no size.
            return AnalyticsPurchaseItemEvent.CreateComboItem(
                comboProduct.ProductId,
                comboProduct.Name,
                comboProduct.Quantity,
                parentProduct.Name,
                comboProduct.Size?.Name,
                parentProduct.ChildProducts.FirstOrDefault() == comboProduct
                    ? parentProduct.TotalCost
                    : comboProduct.TotalCost);
        }
        
        protected virtual AnalyticsPurchaseItemEvent CreatePurchaseItemEvent(
            Core.Services.Order.Models.OrderProduct orderProduct,
            Menu menu )
        {
            AnalyticsPurchaseItemEvent result = null;
            
            // A missing category only logs a warning, and processing goes on with the product
            // lookup result.
            var product = menu.FindMenuItem( orderProduct.ProductId, out var category );
            if( category == null )
            {
                _logger.LogWarning( "Product category {@Category} is not found for the analytics tracking.", category );
            }
            
            // The id and name come from the menu item, while quantity, size and cost come from the
            // order line.
            if( product != null )
            {
                result = AnalyticsPurchaseItemEvent.CreateProductItem(
                    product.Id,
                    product.Name,
                    orderProduct.Quantity,
                    category?.Name,
                    orderProduct.Size?.Name,
                    orderProduct.TotalCost );
            }
            else
            {
                // A null result is dropped by the caller, so this order line is left out of the
                // purchase event.
                _logger.LogError( "Product {@Product} is not found for the analytics tracking.", product );
            }

            return result;
        }
        
        public virtual async Task<AnalyticsPurchaseEvent> CreatePurchaseEventAsync(
            SubmitOrderResponse submitOrderResponse,
            Core.Services.Order.Models.Order order,
            bool isGiftCardApplied,
            bool isCreditCardApplied )
        {
            // The menu is fetched once per event with CancellationToken.None, so this await cannot
            // be cancelled; ConfigureAwait(false) lets the rest run on any thread.
            var menu = await _menuService
                .GetMenuAsync( order.RestaurantInfo.LocationId, CancellationToken.None )
                .ConfigureAwait( false );

            var itemEvents = new List<AnalyticsPurchaseItemEvent>();

            foreach( var orderProduct in order.Products )
            {
                // A combo bundle adds items only for its children, none for the bundle itself.
                if( orderProduct.IsComboBundle( out var comboName, out var comboBundleType ) )
                {
                    foreach( var comboOrderProduct in orderProduct.ChildProducts )
                    {
                        var comboItemEvent = CreatePurchaseComboItemEvent(
                            orderProduct,
                            comboOrderProduct,
                            menu);

                        if( comboItemEvent != null )
                        {
                            itemEvents.Add(comboItemEvent);
                        }
                    }
                }
                else
                {
                    var productEvent = CreatePurchaseItemEvent( orderProduct, menu );
                    
                    if( productEvent != null )
                    {
                        itemEvents.Add(productEvent);
                    }
                }
            }

            // The tax figure is sales tax plus fees, so tax 1.20 and fees 0.50 give 1.70. The
            // location id is passed in its string form. A null or empty OloId makes
            // CreateEcommercePurchaseEvent throw, and the whole call fails.
            var analyticsEvent = AnalyticsPurchaseEvent.CreateEcommercePurchaseEvent(
                submitOrderResponse.Total,
                submitOrderResponse.OloId,
                submitOrderResponse.SalesTax + submitOrderResponse.TotalFees,
                order.RestaurantInfo.LocationId.ToString(),
                isGiftCardApplied,
                isCreditCardApplied,
                itemEvents);
            
            return analyticsEvent;
        }

        public virtual async Task<AnalyticsPurchaseEvent> CreatePurchaseEventAsync(
            SubmitOrderResponse submitOrderResponse,
            Core.Services.Order.Models.Order order,
            bool isGiftCardApplied,
            bool isCreditCardApplied,
            string giftCardType,
            double? giftCardAmount,
            double? giftCardBalance)
        {
            var analyticsEvent = await this
                .CreatePurchaseEventAsync(submitOrderResponse, order, isGiftCardApplied, isCreditCardApplied);

            // Each gift card field is set only when supplied. A blank type or a null amount or
            // balance leaves that key absent, and its getter then returns null.
            if( !string.IsNullOrWhiteSpace( giftCardType ) )
            {
                analyticsEvent.GiftCardType = WrapInFourCurlyBrackets( giftCardType );
            }

            if( giftCardBalance.HasValue )
            {
                // A balance of 25.5 becomes the string {{25.5}}; doubles are formatted with the
                // current culture.
                analyticsEvent.GiftCardBalance = WrapInFourCurlyBrackets( giftCardBalance.Value );
            }

            if( giftCardAmount.HasValue )
            {
                analyticsEvent.GiftCardAmount = WrapInFourCurlyBrackets( giftCardAmount.Value );
            }

            return analyticsEvent;
        }

        /// <summary>
        /// Each doubled brace in the interpolated string escapes to one literal brace, which gives
        /// two braces on each side, so the value 7 becomes {{7}}. For a double argument the null
        /// check never throws.
        /// </summary>
        private string WrapInFourCurlyBrackets<T>( T value )
        {
            if( value == null )
            {
                throw new ArgumentNullException( nameof(value) );
            }

            return $"{{{{{value}}}}}";
        }
    }
}
