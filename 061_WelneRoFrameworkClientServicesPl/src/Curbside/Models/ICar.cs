/*
 * Mutable description of a car by make, model and color.
 */
namespace WelneRo.Framework.Client.Services.Platform.Curbside.Models
{
    public interface ICar
    {
        string Make { get; set; }

        string Model { get; set; }

        string Color { get; set; }
    }
}
