/*
 * Coupon code with its discount and description, all reassignable after construction.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class OrderCoupon
   {
      /// <summary>
      /// Only the code is required; discount defaults to 0 and description to null.
      /// </summary>
      public OrderCoupon(string couponCode, double discount = 0, string description = null)
      {
         CouponCode = couponCode;
         Discount = discount;
         Description = description;
      }

      public string CouponCode { get; set; }

      public double Discount { get; set; }

      public string Description { get; set; }
   }
}
