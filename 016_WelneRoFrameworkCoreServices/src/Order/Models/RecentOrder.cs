/*
 * Summary of a past order: amounts, taxes, discounts, times, delivery details, restaurant and
 * arrival status, plus its available and unavailable products. The two product lists are private
 * and exposed read-only; they change only through SetProducts and SetUnavailableProducts, each of
 * which replaces the whole content. Taxes and Discounts are plain settable lists with no default,
 * so they may be null.
 */
using System;
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class RecentOrder
    {
        private readonly List<RecentProduct> _products = new List<RecentProduct>();
        private readonly List<RecentProduct> _unavailableProducts = new List<RecentProduct>();

        public string Id { get; set; }
        public string OrderNumber { get; set; }
        public double Subtotal { get; set; }
        public DateTime TimePlaced { get; set; }
        public DateTime ReadyTime { get; set; }
        public double SalesTax { get; set; }
        public IList<TaxValue> Taxes { get; set; }
        public double Discount { get; set; }
        public double Total { get; set; }
        public DeliveryMode DeliveryMode { get; set; }
        public double CustomerHandoffCharge { get; set; }
        public TimeMode TimeMode { get; set; }
        public DeliveryAddress DeliveryAddress { get; set; }

        public IList<OrderDiscount> Discounts { get; set; }

        /// <summary>
        /// A read-only view of the private list rather than a copy, so it reflects later Set calls.
        /// </summary>
        public IReadOnlyCollection<RecentProduct> Products => _products;

        public IReadOnlyCollection<RecentProduct> UnavailableProducts => _unavailableProducts;

        public LocationInfo RestaurantInfo { get; set; }
        public ArrivalStatus ArrivalStatus { get; set; }

        /// <summary>
        /// Clears first, then copies the given items; null leaves the list empty rather than
        /// throwing.
        /// </summary>
        public void SetProducts(IEnumerable<RecentProduct> products)
        {
            _products.Clear();
            if (products != null)
            {
                _products.AddRange(products);
            }
        }

        public void SetUnavailableProducts(IEnumerable<RecentProduct> products)
        {
            _unavailableProducts.Clear();
            if (products != null)
            {
                _unavailableProducts.AddRange(products);
            }
        }
    }
}
