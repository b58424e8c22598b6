/*
 * A discount amount paired with its description.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IDiscount
    {
        double Amount { get; set; }
        string Description { get; set; }
    }
}
