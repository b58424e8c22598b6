/*
 * Carries one coupon code, assigned through its property after the empty constructor.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class ApplyCartCoupon
   {
      public string Code { get; set; }

      public ApplyCartCoupon()
      {
      } 
   }
}
