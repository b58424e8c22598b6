/*
 * Location ID and delivery info needed to create a cart.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICreateCartRequest
    {
        long LocationId { get; set; }
        IDeliveryInfo DeliveryInfo { get; set; }
    }
}
