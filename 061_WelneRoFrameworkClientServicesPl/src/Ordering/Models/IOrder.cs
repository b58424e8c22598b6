/*
 * An order record: ID and number, OrderLocationInfo, status and arrival status, subtotal, taxes
 * and total, time and delivery mode strings, billing account IDs, a delivery address, discounts,
 * placed and ready times as strings, a handoff charge, and available and unavailable RecentProduct
 * lists.
 */
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IOrder
    {
        string Id { get; set; }
        string OrderNumber { get; set; }
        OrderLocationInfo LocationInfo { get; set; }
        string Status { get; set; }
        string ArrivalStatus { get; set; }
        double Subtotal { get; set; }
        double SalesTax { get; set; }
        IList<ITaxValue> Taxes { get; set; }
        double Total { get; set; }
        string TimeMode { get; set; }
        string BillingAccountId { get; set; }
        /// <summary>
        /// Holds a list of IDs alongside the single BillingAccountId above; both can be set on
        /// their own.
        /// </summary>
        IList<string> BillingAccountIds { get; set; }
        DeliveryAddress DeliveryAddress { get; set; }
        double Discount { get; set; }
        IList<OrderDiscount> Discounts { get; set; }
        string TimePlaced { get; set; }
        string ReadyTime { get; set; }
        string DeliveryMode { get; set; }
        double CustomerHandoffCharge { get; set; }
        IList<RecentProduct> Products { get; set; }
        IList<RecentProduct> UnavailableProducts { get; set; }
    }
}
