using System;
using System.Globalization;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    /// <summary>
    /// Stores location coordinates.
    /// </summary>
    public class Point
    {
        /// <summary>
        /// Tolerance in degrees, compared with strict less-than: latitudes 10.000005 and 10.00001
        /// differ by 0.000005 and count as equal, while a difference of exactly 0.00001 does not.
        /// </summary>
        public const double CoordinatesComparisonEps = 0.00001d;

        /// <summary>
        /// Get or Set Latitude.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Get or Set Longitude.
        /// </summary>
        public double Longitude { get; set; }

        public Point() { }

        public Point(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        /// <summary>
        /// Invariant culture keeps '.' as the decimal point, so the ',' separator stays
        /// unambiguous, e.g. 52.5 and 13.4 give "52.5,13.4".
        /// </summary>
        public override string ToString() =>
            Latitude.ToString(CultureInfo.InvariantCulture) + "," + Longitude.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Returns true if two coordinates are equal with a specified accuracy
        /// </summary>
        public bool ApproximatelyEqualTo(Point point) =>
            point != null &&
            Math.Abs(Latitude - point.Latitude) < CoordinatesComparisonEps &&
            Math.Abs(Longitude - point.Longitude) < CoordinatesComparisonEps;
    }
}
