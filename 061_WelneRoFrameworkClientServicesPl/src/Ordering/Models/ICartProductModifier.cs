/*
 * A cart product's modifier, identified by a long cart ID and a string modifier ID, with its
 * quantity, cost, group and name.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartProductModifier
    {
        long CartModifierId { get; set; }
        string ModifierId { get; set; }
        int Quantity { get; set; }
        double Cost { get; set; }
        string GroupName { get; set; }
        string Name { get; set; }
    }
}
