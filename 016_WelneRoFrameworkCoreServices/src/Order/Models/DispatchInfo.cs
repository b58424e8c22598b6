/*
 * Wraps the delivery address given at construction; the address stays reassignable through its
 * property.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class DispatchInfo 
   {
      public DispatchInfo(DeliveryAddress deliveryAddress)
      {
         DeliveryAddress = deliveryAddress;
      }

      public DeliveryAddress DeliveryAddress { get; set; }
   }
}
