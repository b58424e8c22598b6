namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// Visible map area given by its north-east and south-west corners and its center.
    /// </summary>
    public class Bounds
    {
        public Bounds(Point northEast, Point southWest, Point center)
        {
            NorthEast = northEast;
            SouthWest = southWest;
            Center = center;
        }

        public Point NorthEast { get; private set; }

        public Point SouthWest { get; private set; }

        public Point Center { get; private set; }

        public Point NorthWest => new Point(NorthEast.Latitude, SouthWest.Longitude);

        public Point SouthEast => new Point(SouthWest.Latitude, NorthEast.Longitude);
    }
}
