/*
 * A latitude and longitude pair, both held as double values.
 */
namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public interface ICoordinate
    {
        double Latitude { get; set; }
        double Longitude { get; set; }

    }
}
