/*
 * Order ID and location ID for creating a cart from an order.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICreateCartFromOrderRequest
    {
        string OrderId { get; set; }
        long LocationId { get; set; }
    }
}
