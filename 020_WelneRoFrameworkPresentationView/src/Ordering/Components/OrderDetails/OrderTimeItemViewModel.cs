/*
 * Shows when an order will be ready and reports not-enough-time failures on the same row. Building
 * the row info also sets IsReadonly, so the read-only state follows whichever order was rendered
 * last.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails
{
    public class OrderTimeItemViewModel : OrderDetailsItemViewModel
    {
        /// <summary>
        /// Custom .NET format in the current culture: abbreviated weekday, day without a leading
        /// zero, abbreviated month name, 12-hour hour, minutes and the AM/PM designator.
        /// </summary>
        private const string LaterDateTimeFormat = "ddd d MMM h:mm tt";

        public OrderTimeItemViewModel(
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

        protected override OrderDetailsItemInfo GetOrderDetailsItemInfo(Core.Services.Order.Models.Order order)
        {
            string title;
            string description;
            // Table-side orders always show the lead-time estimate and are read-only regardless of
            // CanBeModified.
            if (order.DeliveryMode == DeliveryMode.TableSide)
            {
                title = Strings.Checkout_OrderDetails_TableSideTime_Title;
                description = string.Format(
                    Strings.Checkout_OrderDetails_TimeModeTableSide_FormatText,
                    order.LeadTimeEstimateMinutes);
                IsReadonly = true;
            }
            else
            {
                title = order.DeliveryMode == DeliveryMode.Dispatch
                    ? Strings.Checkout_OrderDetails_DeliveryTime_Text
                    : Strings.Checkout_OrderDetails_PickupTime_Text;
                
                // A scheduled time shows only for Advance mode with a value; Advance without
                // TimeWanted falls back to the lead-time text, just like ASAP.
                if (order.TimeMode == TimeMode.Advance && order.TimeWanted != null)
                {
                    description = string.Format(
                        Strings.Checkout_OrderDetails_TimeModeLater_FormatText,
                        order.TimeWanted.Value.ToString(LaterDateTimeFormat));
                }
                else
                {
                    description = string.Format(
                        Strings.Checkout_OrderDetails_TimeModeAsap_FormatText,
                        order.LeadTimeEstimateMinutes);
                }
                // Outside table-side, editability follows the canBeModified value given to the
                // constructor.
                IsReadonly = !CanBeModified;
            }

            return new OrderDetailsItemInfo { Title = title, Description = description };
        }

        public override bool TryHandleError(Exception exception)
        {
            // Only InvalidOrderTimeException is claimed. It sets the row's error text and returns
            // true, so OrderDetailsViewModel reports the error as handled.
            if (exception is InvalidOrderTimeException)
            {
                ErrorMessage = Strings.Checkout_OrderDetails_PickupTime_NotEnoughTime_Text;
                return true;
            }

            return false;
        }
    }
}
