/*
 * Immutable request carrying only the order id, which is fixed at construction.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderCoupon
{
   public class RemoveOrderCouponRequest
   {
      public RemoveOrderCouponRequest(string orderId)
      {
         OrderId = orderId;
      }

      public string OrderId { get; }
   }
}
