/*
 * Holds an origin and a destination coordinate string, plus optional travel mode, unit mode and
 * language. The optional values stay null when omitted. All values are set once by the
 * constructor.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
    public class MatrixSearchParams
    {
        /// <summary>
        /// Only the two coordinates are required. Nothing here checks their format or whether they
        /// are empty.
        /// </summary>
        public MatrixSearchParams(
            string originCoordinate,
            string destinationCoordinate,
            string? travelMode = null,
            string? unitMode = null,
            string? language = null)
        {
            OriginCoordinate = originCoordinate;
            DestinationCoordinate = destinationCoordinate;
            TravelMode = travelMode;
            UnitMode = unitMode;
            Language = language;
        }

        public string OriginCoordinate { get; private set; }

        public string DestinationCoordinate { get; private set; }

        public string? TravelMode { get; private set; }

        public string? UnitMode { get; private set; }

        public string? Language { get; private set; }
    }
}
