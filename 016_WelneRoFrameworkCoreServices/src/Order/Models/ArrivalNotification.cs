/*
 * Wraps a message string that is fixed at construction and read-only afterwards.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
   public class ArrivalNotification
   {
      public ArrivalNotification(string message)
      {
         Message = message;
      }

      public string Message { get; }
   }
}
