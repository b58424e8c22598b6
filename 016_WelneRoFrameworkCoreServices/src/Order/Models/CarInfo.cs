/*
 * Describes a car by make, model and color, all set once in the constructor; private setters keep
 * outside code from changing them.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class CarInfo
   {
      public CarInfo(string make, string model, string color)
      {
         Make = make;
         Model = model;
         Color = color;
      }

      public string Make { get; private set; }

      public string Model { get; private set; }

      public string Color { get; private set; }
   }
}
