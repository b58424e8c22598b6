/*
 * Describes a rectangular area by its north-east and south-west corners plus a center, all fixed
 * at construction. The two remaining corners are derived by pairing the latitude of one stored
 * corner with the longitude of the other.
 */
namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public class Bounds
    {
        public Bounds(Point northEast, Point southWest, Point centerPoint)
        {
            NorthEast = northEast;
            SouthWest = southWest;
            Center = centerPoint;
        }

        public Point NorthEast
        {
            get;
            private set;
        }

        public Point SouthWest
        {
            get;
            private set;
        }

        public Point Center
        {
            get;
            private set;
        }

        /// <summary>
        /// Takes the north-east latitude and the south-west longitude, and returns a fresh Point
        /// each call.
        /// </summary>
        public Point GetNorthWest()
        {
            return new Point
            {
                Latitude = this.NorthEast.Latitude,
                Longitude = this.SouthWest.Longitude
            };
        }

        public Point GetSouthEast()
        {
            return new Point
            {
                Latitude = this.SouthWest.Latitude,
                Longitude = this.NorthEast.Longitude
            };
        }
    }
}
