/*
 * An up-sell product with ID, name, cost, nullable calories and images.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IUpSellGroupItem
    {
        string ProductId { get; set; }
        string Name { get; set; }
        double Cost { get; set; }
        double? Calories { get; set; }
        IImages Images { get; set; }
    }
}
