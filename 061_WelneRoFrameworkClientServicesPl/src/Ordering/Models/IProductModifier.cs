/*
 * A modifier ID paired with its chosen quantity.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IProductModifier
    {
        string ModifierId { get; set; }
        int Quantity { get; set; }
    }
}
