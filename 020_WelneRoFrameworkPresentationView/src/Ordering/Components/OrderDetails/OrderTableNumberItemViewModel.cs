/*
 * Shows the table number of a table-side order and blank text for every other mode, under its own
 * Key.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    public class OrderTableNumberItemViewModel : OrderDetailsItemViewModel
    {
        public OrderTableNumberItemViewModel(
            string itemTitle, 
            string actionTitle, 
            Func<Task> primaryAction, 
            bool canBeModified,
            bool isAvailable = true)
            : base(
                itemTitle, 
                actionTitle, 
                primaryAction, 
                canBeModified,
                isAvailable)
        {
            
        }

        public override string Key => "OrderTableNumberItemViewModel";

        /// <summary>
        /// Accepts a null order and returns an empty title and description for it. For a TableSide
        /// order without table-side info the title is set but the description is null, because the
        /// null-conditional chain stops early.
        /// </summary>
        protected override OrderDetailsItemInfo GetOrderDetailsItemInfo(Core.Services.Order.Models.Order checkoutOrderInfo)
        {
                var title = checkoutOrderInfo != null && checkoutOrderInfo.DeliveryMode == DeliveryMode.TableSide
                    ? Strings.Checkout_OrderDetails_TableNumber_Title
                    : string.Empty;

                var description = checkoutOrderInfo != null && checkoutOrderInfo.DeliveryMode == DeliveryMode.TableSide
                    ? checkoutOrderInfo.DeliveryInfo?.TableSideInfo?.TableNumber
                    : string.Empty;

                return new OrderDetailsItemInfo { Title = title, Description = description};
        }
    }
}
