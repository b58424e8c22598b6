/*
 * One size option with ID, name, volume, a default flag, and nullable calories and cost. Its
 * images and availability are read-only.
 */
namespace WelneRo.Framework.Client.Services.Platform.Menu
{
    public interface IProductSize
    {
        string Id { get; set; }
        string Name { get; set; }
        double? Calories { get; set; }
        string Volume { get; set; }
        bool IsDefault { get; set; }
        double? Cost { get; set; }
        IImages Images { get; }
        IAvailability Availability { get; }
    }
}
