/*
 * Snapshot of a past order: identity, store, state, totals, date, handoff details and products.
 * The constructor merges the unavailable products into the full product list, so Products includes
 * every entry of UnavailableProducts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;

namespace WelneRo.ZalnoRel.Application.Domain.RecentOrders
{
    public class RecentOrder
    {
        public RecentOrder(
            string id,
            long restaurantId,
            OrderState status,
            double total,
            DateTime date,
            IEnumerable<RecentOrderProduct> products,
            IEnumerable<RecentOrderProduct> unavailableProducts,
            HandoffMode handoffMode,
            double orderCustomerHandoffCharge,
            DeliveryAddress deliveryAddress)
        {
            this.Id = id;
            this.RestaurantId = restaurantId;
            this.Status = status;
            this.Total = total;
            this.Date = date;
            this.HandoffMode = handoffMode;
            // The handoff charge is exposed as DeliveryFee, the only property with a public
            // setter.
            DeliveryFee = orderCustomerHandoffCharge;
            DeliveryAddress = deliveryAddress;
            // Built first because the next line unions it in; null becomes an empty list.
            UnavailableProducts = (unavailableProducts?.ToList()) ?? new List<RecentOrderProduct>();
            // Union drops duplicates by reference, since RecentOrderProduct does not override
            // Equals, so an instance passed in both lists appears once. For example, two distinct
            // products plus one unavailable product give three.
            this.Products = (products ?? new List<RecentOrderProduct>()).Union(UnavailableProducts).ToList();
        }

        public double DeliveryFee { get; set; }

        public DeliveryAddress DeliveryAddress { get; }

        public string Id { get; private set; }

        public long RestaurantId { get; private set; }

        public OrderState Status { get; private set; }

        public double Total { get; private set; }

        public DateTime Date { get; private set; }

        public HandoffMode HandoffMode { get; }

        public IReadOnlyCollection<RecentOrderProduct> Products { get; private set; }

        public IReadOnlyCollection<RecentOrderProduct> UnavailableProducts { get; private set; }
    }
}
