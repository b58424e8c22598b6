/*
 * Target location ID and delivery info for moving a cart.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartTransfer
    {
        long LocationId { get; set; }
        IDeliveryInfo DeliveryInfo { get; set; }
    }
}
