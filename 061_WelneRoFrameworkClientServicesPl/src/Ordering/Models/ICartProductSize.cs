/*
 * A cart product's size: a long cart ID, a string size ID, a cost and a name.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartProductSize
    {
        long CartSizeId { get; set; }
        string SizeId { get; set; }
        double Cost { get; set; }
        string Name { get; set; }
    }
}
