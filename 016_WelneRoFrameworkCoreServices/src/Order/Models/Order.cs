/*
 * Models an order: pricing figures, timing, delivery and location details, plus product and
 * applied-reward lists owned by the instance. The constructor and the Set methods fill those lists
 * by copying entries into private lists, and callers see them only as read-only collections.
 * Taxes, Fees and DeliveryInfo create an empty or Unspecified default on first read when unset, so
 * their getters never return null. Equality uses only Id and FetchedAt.
 */
using System;
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Ordering.FeeDetails;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class Order : IEquatable<Order>
   {
      private DeliveryInfo _deliveryInfo;
      private IList<TaxValue> _taxes;
      private readonly List<OrderProduct> _products = new List<OrderProduct>();
      private readonly List<OrderReward> _appliedRewards = new List<OrderReward>();
      private IList<FeeItem> _fees;

      /// <summary>
      /// Rejects null products or rewards with ArgumentNullException but accepts a null
      /// validationState, which ValidationState then returns as is.
      /// </summary>
      public Order(
         IEnumerable<OrderProduct> products, 
         IEnumerable<OrderReward> appliedRewards, 
         CartValidationState validationState)
      {
         if (products == null)
         {
            throw new ArgumentNullException(nameof(products));
         }

         if (appliedRewards == null)
         {
            throw new ArgumentNullException(nameof(appliedRewards));
         }

         _products.AddRange(products);
         _appliedRewards.AddRange(appliedRewards);
         ValidationState = validationState;
      }

      public string Id { get; set; }

      public DateTime? TimeWanted { get; set; }

      public DateTime? EarliestReadyTime { get; set; }

      public double Subtotal { get; set; }

      public double SalesTax { get; set; }

      public IList<TaxValue> Taxes { get => _taxes ?? (_taxes = new List<TaxValue>()); set => _taxes = value; }

      public double Discount { get; set; }

      public double? TotalFees { get; set; }

      public IList<FeeItem> Fees { get => _fees ?? (_fees = new List<FeeItem>()); set => _fees = value; }

      public double Total { get; set; }

      public double Tip { get; set; }

      public OrderCoupon Coupon { get; set; }

      /// <summary>
      /// Reads through DeliveryInfo, whose getter creates an Unspecified default, so this yields
      /// Unspecified rather than throwing when no delivery info was set.
      /// </summary>
      public DeliveryMode DeliveryMode => DeliveryInfo.DeliveryMode;

      public double CustomerHandoffCharge { get; set; }

      public int LeadTimeEstimateMinutes { get; set; }

      public TimeMode TimeMode { get; set; }

      public DeliveryAddress DeliveryAddress { get; set; }

      public string ContactNumber { get; set; }

      public bool AllowsTip { get; set; }

      public IList<OrderDiscount> Discounts { get; set; }

      public string SpecialInstructions { get; set; }

      public bool IsSpecialInstructionsConfigured { get; set; }

      public bool IsUpsellEnabled { get; set; }

      public bool WasUpsold { get; set; }

      public IReadOnlyCollection<OrderProduct> Products => _products;

      public IReadOnlyCollection<OrderReward> AppliedRewards => _appliedRewards;

      public DeliveryInfo DeliveryInfo { get => _deliveryInfo ?? (_deliveryInfo = new DeliveryInfo(DeliveryMode.Unspecified)); set => _deliveryInfo = value; }

      public string PromoCode { get; set; }

      public LocationInfo RestaurantInfo { get; set; }

      public Location Location { get; set; }

      /// <summary>
      /// A coupon whose CouponCode is null counts as no coupon, the same as a null Coupon.
      /// </summary>
      public bool HasAppliedCoupon => Coupon?.CouponCode != null;

      public bool HasAppliedReward => AppliedRewards.Count > 0;

      public DateTime FetchedAt { get; set; }

      [JsonProperty]
      public CartValidationState ValidationState { get; }

      /// <summary>
      /// Clears first, so passing null leaves the order with no products instead of keeping the old
      /// ones; SetAppliedRewards follows the same rule.
      /// </summary>
      public void SetProducts(IEnumerable<OrderProduct> products)
      {
         _products.Clear();
         if (products != null)
         {
            _products.AddRange(products);
         }
      }

      public void SetAppliedRewards(IEnumerable<OrderReward> rewards)
      {
         _appliedRewards.Clear();
         if (rewards != null)
         {
            _appliedRewards.AddRange(rewards);
         }
      }

      /// <summary>
      /// Keeps RestaurantInfo in step by copying the location's LocationInfo; assigning Location
      /// directly skips this.
      /// </summary>
      public void SetLocation(Location location)
      {
         Location = location;
         RestaurantInfo = location.LocationInfo;
      }

      /// <summary>
      /// Equal when Id and FetchedAt both match, so the same order fetched at two different times
      /// compares unequal; products and prices are not compared.
      /// </summary>
      public bool Equals(Order order)
      {
         if (order == null)
         {
            return false;
         }

         if (order == this)
         {
            return true;
         }

         return Id == order.Id &&
                FetchedAt == order.FetchedAt;
      }
   }
}
