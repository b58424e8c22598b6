/*
 * Bundles an order with its reward list and up-sell groups and defines equality over them: orders
 * must share Id and FetchedAt, and rewards must match element by element, in order, under
 * OrderRewardComparer; up-sell groups are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nito.AsyncEx.Synchronous;

namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class CheckoutOrder : IEquatable<CheckoutOrder>
   {
      private IReadOnlyCollection<OrderReward> _orderRewards;

      public Order Order { get; set; }

      /// <summary>
      /// Never returns null, because an unset or null-assigned list becomes an empty one on first
      /// read, which lets Equals compare sequences without null checks.
      /// </summary>
      public IReadOnlyCollection<OrderReward> OrderRewards { get => _orderRewards ?? (_orderRewards = new List<OrderReward>()); set => _orderRewards = value; }

      public UpSellGroups UpSellGroups { get; set; }

      public bool Equals(CheckoutOrder order)
      {
         if (order == null)
         {
            return false;
         }

         if (order == this)
         {
            return true;
         }
         var comparer = new OrderRewardComparer();
         return Order.Id == order.Order.Id &&
                 Order.FetchedAt == order.Order.FetchedAt &&
                 OrderRewards.SequenceEqual(order.OrderRewards, comparer);
      }
   }
}
