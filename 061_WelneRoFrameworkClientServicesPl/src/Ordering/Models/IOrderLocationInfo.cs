/*
 * Location ID, name and address summary attached to an order.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IOrderLocationInfo
    {
        long Id { get; set; }
        string Name { get; set; }
        string Address { get; set; }
    }
}
