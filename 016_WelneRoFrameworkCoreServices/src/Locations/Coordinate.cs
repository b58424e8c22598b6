/*
 * A latitude and longitude pair fixed at construction; neither value is range-checked.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
    public class Coordinate
    {
        public Coordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }
    }
}
