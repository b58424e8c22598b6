/*
 * Wraps the car details given at construction; the Car property stays settable.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class CurbsideInfo 
   {
      public CurbsideInfo(CarInfo car)
      {
         Car = car;
      }

      public CarInfo Car { get; set; }
   }
}
