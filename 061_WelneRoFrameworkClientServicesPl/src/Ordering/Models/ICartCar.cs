/*
 * Vehicle make, model and color as strings, used by ICurbsideInfo.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICartCar
    {
        string Make { get; set; }
        string Model { get; set; }
        string Color { get; set; }
    }
}
