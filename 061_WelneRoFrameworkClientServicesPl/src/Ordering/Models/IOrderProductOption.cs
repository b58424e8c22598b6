/*
 * An option name with a nullable quantity that may be absent.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IOrderProductOption
    {
        string Name { get; set; }
        int? Quantity { get; set; }
    }
}
