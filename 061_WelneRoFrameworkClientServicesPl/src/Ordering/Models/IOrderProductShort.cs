/*
 * Read-only name, quantity and total cost for an order line.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IOrderProductShort
    {
        string Name { get; }
        int Quantity { get; }
        double TotalCost { get; }
    }
}
