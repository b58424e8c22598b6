/*
 * Mutable amount and description pair, built with an empty constructor.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class Discount
   {
      public Discount()
      {
      }

      public double Amount { get; set; }

      public string Description { get; set; }
   }
}
