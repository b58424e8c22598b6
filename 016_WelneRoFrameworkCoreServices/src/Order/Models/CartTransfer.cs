/*
 * Pairs a restaurant id with delivery information; both stay freely settable.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class CartTransfer 
   {
      public long RestaurantId { get; set; }

      public DeliveryInfo DeliveryInfo { get; set; }
   }
}
