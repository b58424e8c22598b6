/*
 * Overrides the framework purchase event factory to shape how ordered products become analytics
 * purchase items. Standalone products are looked up in the menu for their menu id, product name
 * and category. Combo children are described from the order data alone, using the parent's name
 * and a price rule that puts the whole combo cost on the first child.
 */
using System;
using System.Linq;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Application.Analytics
{
    public class MitenexPurchaseAnalyticsEventFactory : FrameworkPurchaseAnalyticsEventFactory
    {
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<MitenexPurchaseAnalyticsEventFactory>();
        public MitenexPurchaseAnalyticsEventFactory(IMenuService menuService) : base(menuService)
        {

        }

        protected override AnalyticsPurchaseItemEvent CreatePurchaseComboItemEvent(OrderProduct parentProduct, OrderProduct comboProduct,
            Menu menu)
        {
            return AnalyticsPurchaseItemEvent.CreateComboItem(
                comboProduct.ProductId,
                comboProduct.Name,
                comboProduct.Quantity,
                parentProduct.Name,
                comboProduct.Modifiers.FirstOrDefault()?.Name,
                parentProduct.ChildProducts.FirstOrDefault() == comboProduct ? parentProduct.TotalCost : comboProduct.TotalCost
            );
        }

        protected override AnalyticsPurchaseItemEvent CreatePurchaseItemEvent(OrderProduct orderProduct,
            Menu menu)
        {
            AnalyticsPurchaseItemEvent result = null;
            // The out parameter returns the category entry. It can be null even when the item is
            // found, and that case only logs a warning here.
            var menuItem = menu.FindMenuItem(orderProduct.ProductId, out MenuItem category);
            if (category == null)
            {
                _logger.LogWarning("Product category is not found for the {ProductId}.", orderProduct.ProductId);
            }
            if (menuItem != null)
            {
                try
                {
                    // If category is null, reading category.Category throws inside this try. The
                    // catch discards the exception and the method returns null, and any other
                    // failure while building the event ends the same way.
                    result = AnalyticsPurchaseItemEvent.CreateProductItem(
                        menuItem.Id,
                        menuItem.Product.Name,
                        orderProduct.Quantity,
                        category.Category.Name, orderProduct.Modifiers.FirstOrDefault()?.Name, orderProduct.TotalCost);
                }
                catch (Exception)
                {
                    //ignored
                }
            }
            else
            {
                // A product missing from the menu yields a null result after this error log.
                _logger.LogError("Product is not found for the {ProductId}.", orderProduct.ProductId);
            }

            return result;
        }
    }
}
