/*
 * Product ID and quantity for adding an up-sell item.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IAddUpSellItem
    {
        string ProductId { get; set; }
        int Quantity { get; set; }
    }
}
