using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Represents barcode check-in request
    /// </summary>
    public class BarcodeCheckInInfo : WelneRo.Framework.Client.Services.Platform.Loyalty.Models.IBarcodeCheckInInfo
    {
        /// <summary>
        /// Initializes a new instance of the BarcodeCheckInInfo class.
        /// </summary>
        public BarcodeCheckInInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the BarcodeCheckInInfo class.
        /// </summary>
        public BarcodeCheckInInfo(string barcode, bool manual, long? locationId = default(long?), double? latitude = default(double?), double? longitude = default(double?), int? gpsAccuracy = default(int?))
        {
            // Barcode and Manual are required constructor arguments, while location and GPS values
            // are nullable and may be left unset.
            Barcode = barcode;
            LocationId = locationId;
            Manual = manual;
            Latitude = latitude;
            Longitude = longitude;
            GpsAccuracy = gpsAccuracy;
        }

        /// <summary>
        /// Gets or sets scanned barcode, might be optional if manual entry or not
        /// available or not captured
        /// </summary>
        [JsonProperty(PropertyName = "barcode")]
        public string Barcode { get; set; }

        /// <summary>
        /// Gets or sets customer entered more detail location id where is customer?
        /// e.g. 4422 in microbrews
        /// </summary>
        [JsonProperty(PropertyName = "locationId")]
        public long? LocationId { get; set; }

        /// <summary>
        /// Gets or sets whether the point code information was entered manually
        /// </summary>
        [JsonProperty(PropertyName = "manual")]
        public bool Manual { get; set; }

        /// <summary>
        /// Gets or sets additional latitude information based off device's
        /// current location
        /// </summary>
        [JsonProperty(PropertyName = "latitude")]
        public double? Latitude { get; set; }

        /// <summary>
        /// Gets or sets additional longitude information based off device's
        /// current location
        /// </summary>
        [JsonProperty(PropertyName = "longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// Gets or sets GPS accuracy
        /// </summary>
        [JsonProperty(PropertyName = "gpsAccuracy")]
        public int? GpsAccuracy { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Barcode is the only field checked. Even though the summary calls it possibly
            // optional, a null barcode fails validation, so manual entries must still supply a
            // string.
            if (Barcode == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "Barcode");
            }
        }
    }
}
