/*
 * Pair of map center and zoom level, set once in the constructor and passed with the display-place
 * interaction to tell the view where to move the camera.
 */
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationMap
{
    public class LocationMapPosition
    {
        public LocationMapPosition(Point center, float zoomLevel)
        {
            Center = center;
            ZoomLevel = zoomLevel;
        }

        public Point Center { get; private set; }

        public float ZoomLevel { get; private set; }
    }
}
