/*
 * Pairs a LocationInfoShort with a status, an optional distance and an online-ordering flag.
 * Values are assigned only in the constructor because every setter is private.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
    public class LocationShort
    {
        public LocationShort(
            LocationInfoShort locationInfo,
            LocationStatusType status,
            double? distance,
            bool supportOnlineOrdering)
        {
            LocationInfo = locationInfo;
            Status = status;
            Distance = distance;
            SupportOnlineOrdering = supportOnlineOrdering;
        }

        public LocationInfoShort LocationInfo { get; private set; }

        public LocationStatusType Status { get; private set; }

        /// <summary>
        /// Nullable and stored as given; no unit conversion happens here.
        /// </summary>
        public double? Distance { get; private set; }

        public bool SupportOnlineOrdering { get; private set; }
    }
}
