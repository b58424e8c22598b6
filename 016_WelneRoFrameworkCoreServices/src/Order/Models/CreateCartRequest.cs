/*
 * Pairs a restaurant id with delivery information; both properties are settable.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class CreateCartRequest 
   {
      public long RestaurantId { get; set; }

      public DeliveryInfo DeliveryInfo { get; set; }
   }
}
