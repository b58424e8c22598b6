namespace WelneRo.Framework.Core.Services.Loyalty.CheckInBarcode
{
    /// <summary>
    /// Immutable request. Location data comes from one of three forms: none, a location id, or GPS
    /// coordinates. Properties not set by the chosen constructor stay null.
    /// </summary>
    public class CheckInBarcodeRequest
    {
        #region Constructors

        public CheckInBarcodeRequest(string barcode, bool manual)
        {
            Barcode = barcode;
            Manual = manual;
        }

        /// <summary>
        /// Check-in at a known location; the coordinate properties stay null.
        /// </summary>
        public CheckInBarcodeRequest(string barcode, bool manual, long locationId) : this(barcode, manual)
        {
            LocationId = locationId;
        }

        /// <summary>
        /// Check-in by position; LocationId stays null. The coordinates and accuracy are always set
        /// together.
        /// </summary>
        public CheckInBarcodeRequest(string barcode, bool manual, double latitude, double longitude, int gpsAccuracy)
            : this(barcode, manual)
        {
            Latitude = latitude;
            Longitude = longitude;
            GpsAccuracy = gpsAccuracy;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the barcode.
        /// </summary>
        /// <value>
        /// The current barcode.
        /// </value>
        public string Barcode { get; }

        /// <summary>
        /// Gets a value indicating whether or not the request is a type of Manual, by giving a code, or Automatic, by
        /// scanning a barcode.
        /// </summary>
        /// <value>
        /// <b><see langword="True"/> </b>if the request is for manual check in; otherwise, <b><see langword="False"/></b>.
        /// </value>
        public bool Manual { get; }

        /// <summary>
        /// Gets the location identifier.
        /// </summary>
        /// <value>
        /// The location identifier.
        /// </value>
        public long? LocationId { get; }

        /// <summary>
        /// Gets the latitude.
        /// </summary>
        /// <value>
        /// The latitude.
        /// </value>
        public double? Latitude { get; }

        /// <summary>
        /// Gets the longitude.
        /// </summary>
        /// <value>
        /// The longitude.
        /// </value>

        public double? Longitude { get; }
        /// <summary>
        /// Gets the gps accuracy.
        /// </summary>
        /// <value>
        /// The gps accuracy.
        /// </value>

        public int? GpsAccuracy { get; } 

        #endregion
    }
}
