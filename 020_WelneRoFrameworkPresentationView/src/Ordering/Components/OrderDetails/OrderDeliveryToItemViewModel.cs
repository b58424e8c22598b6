/*
 * Supplies the title and description for the order-details row that shows where an order is
 * delivered. The row's titles, action and flags go straight to the base class, and the override
 * below turns an order into the row's text.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    public class OrderDeliveryToItemViewModel : OrderDetailsItemViewModel
    {
        public OrderDeliveryToItemViewModel(string itemTitle, string actionTitle, Func<Task> primaryAction, bool canBeModified, bool isAvailable)
            : base(itemTitle, actionTitle, primaryAction, canBeModified, isAvailable)
        {
        }

        /// <summary>
        /// Only the Dispatch delivery mode produces text. The title comes from resources, and the
        /// description is the dispatch address joined by GetFullAddress with ", " as separator.
        /// Every other mode gets empty strings rather than null.
        /// </summary>
        protected override OrderDetailsItemInfo GetOrderDetailsItemInfo(Order order)
        {
            string title;
            string description;

            if (order.DeliveryMode == DeliveryMode.Dispatch)
            {
                title = Strings.Checkout_OrderDetails_DeliveryTo_Title;
                // The chain DeliveryInfo, DispatchInfo and DeliveryAddress is dereferenced without
                // checks. A Dispatch order is therefore expected to carry all three.
                description = order.DeliveryInfo.DispatchInfo.DeliveryAddress.GetFullAddress(", ");
            }
            else
            {
                title = string.Empty;
                description = string.Empty;
            }

            return new OrderDetailsItemInfo
            {
                Title = title,
                Description = description
            };
        }
    }
}
