/*
 * Flat, mutable record holding order identity, location contact details and coordinates, delivery
 * mode and extra details, pickup time, products and money totals.
 */
using System;
using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class OrderConfirmationInfo
   {
      public bool IsShort { get; set; }

      public string OrderId { get; set; }

      public string Title { get; set; }

      public string OrderNumber { get; set; }

      public string LocationName { get; set; }

      public string LocationAddress { get; set; }

      public string LocationPhoneNumber { get; set; }

      public double LocationLatitude { get; set; }

      public double LocationLongitude { get; set; }

      public DeliveryMode DeliveryMode { get; set; }

      public string DeliveryAdditionalInfo { get; set; }

      public string TableNumber { get; set; }

      public DateTime PickupTime { get; set; }

      /// <summary>
      /// Read-only view of the products; the setter stores whatever collection it is given.
      /// </summary>
      public IReadOnlyCollection<OrderProduct> Products { get; set; }

      public double Subtotal { get; set; }

      public double TotalTaxesAndFees { get; set; }

      /// <summary>
      /// Discount, Tip, DeliveryFee and UsedGiftCardBalance are nullable, unlike Subtotal,
      /// TotalTaxesAndFees and Total, so an unset amount can be told apart from zero.
      /// </summary>
      public double? Discount { get; set; }

      public double? Tip { get; set; }

      public double? DeliveryFee { get; set; }

      public double? UsedGiftCardBalance { get; set; }

      public double Total { get; set; }

      public ArrivalStatus ArrivalStatus { get; set; }
   }
}
