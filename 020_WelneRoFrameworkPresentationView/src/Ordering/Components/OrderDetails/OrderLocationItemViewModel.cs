/*
 * Shows where an order is fulfilled from, as a heading that depends on the delivery mode over the
 * restaurant's full address.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    public class OrderLocationItemViewModel : OrderDetailsItemViewModel
    {
        public OrderLocationItemViewModel(
            string itemTitle,
            string actionTitle,
            Func<Task> primaryAction,
            bool canBeModified)
            : base(
                itemTitle,
                actionTitle,
                primaryAction,
                canBeModified)
        {
        }

        /// <summary>
        /// Expects a non-null order, since DeliveryMode is read directly. TableSide picks the
        /// table-side title, Dispatch picks "delivering from", and every other mode falls through
        /// to "picking up from". A missing RestaurantInfo gives a null description.
        /// </summary>
        protected override OrderDetailsItemInfo GetOrderDetailsItemInfo(Core.Services.Order.Models.Order order)
        {
            var title = order.DeliveryMode == DeliveryMode.TableSide
                ? Strings.Checkout_OrderDetails_Location_TableSide_Title
                : order.DeliveryMode == DeliveryMode.Dispatch ? 
                Strings.Checkout_OrderDetails_DeliveringFrom_Text :
                Strings.Checkout_OrderDetails_PickingUpFrom_Text;

            var description = order.RestaurantInfo?.GetFullAddress();

            return new OrderDetailsItemInfo { Title = title, Description = description };
        }
    }
}
