/*
 * Represents a latitude/longitude pair as a value object with exact atomic values and an
 * approximate comparison within a fixed tolerance. ToString renders the pair in invariant culture
 * as "lat,lon".
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace WelneRo.Framework.Core.Services.Locations
{
    public class Point : ValueObject
    {
        /// <summary>
        /// Tolerance is in the same units as the coordinates. For example, 10.000004 and 10.000009
        /// differ by 0.000005, which is below 0.00001, so they count as equal.
        /// </summary>
        public const double CoordinatesComparisonEps = 0.00001;
        public Point(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }

        /// <summary>
        /// Invariant culture keeps a dot as the decimal mark, giving "51.5,-0.12" rather than
        /// "51,5,-0,12".
        /// </summary>
        public override string ToString() => $"{Latitude.ToString(CultureInfo.InvariantCulture)},{Longitude.ToString(CultureInfo.InvariantCulture)}";

        public bool ApproximatelyEqualTo(Point point)
        {
            // A null argument gives false. Both axes must be strictly within the tolerance, so a
            // difference of exactly 0.00001 fails.
            return point != null &&
                        Math.Abs(Latitude - point.Latitude) < CoordinatesComparisonEps &&
                        Math.Abs(Longitude - point.Longitude) < CoordinatesComparisonEps;
        }

        /// <summary>
        /// Yields exact latitude then longitude to the ValueObject base, with no tolerance applied.
        /// </summary>
        protected override IEnumerable<object> GetAtomicValues()
        {
            yield return Latitude;
            yield return Longitude;
        }
    }
}
