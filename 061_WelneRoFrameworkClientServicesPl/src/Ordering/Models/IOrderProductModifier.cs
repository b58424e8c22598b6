/*
 * An order's modifier with a long order-level ID, a string modifier ID, quantity, cost and name.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IOrderProductModifier
    {
        long OrderModifierId { get; set; }
        string ModifierId { get; set; }
        int Quantity { get; set; }
        double Cost { get; set; }
        string Name { get; set; }
    }
}
