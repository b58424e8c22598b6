/*
 * Shows the order's delivery mode under a fixed order-type title.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    public class OrderTypeItemViewModel : OrderDetailsItemViewModel
    {
        public OrderTypeItemViewModel(
            string itemTitle,
            string actionTitle,
            Func<Task> primaryAction,
            bool canBeModified)
            : base(
                itemTitle,
                actionTitle,
                primaryAction,
                canBeModified)
        { }

        /// <summary>
        /// The title is always the order-type string, whatever the mode, and the description is the
        /// mode's display name. The order is read without a null check, so it must not be null.
        /// </summary>
        protected override OrderDetailsItemInfo GetOrderDetailsItemInfo(Core.Services.Order.Models.Order order) =>
            new OrderDetailsItemInfo
            {
                Title = Strings.Checkout_OrderDetails_OrderType_Text,
                Description = order.DeliveryMode.GetDisplayName()
            };

    }
}
