namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    using Newtonsoft.Json;
    using WelneRo.ZalnoRel.Platform.Client;

    /// <summary>
    /// Parameters for check-in (loyalty accounrs must still get through check-in step)
    /// </summary>
    public partial class BarcodeCheckInInfo
    {
        /// <summary>
        /// Initializes a new instance of the BarcodeCheckInInfo class.
        /// </summary>
        public BarcodeCheckInInfo()
        {
            // The parameterless constructor leaves Barcode null, Manual false and every location
            // field null; the JSON serializer uses it and then fills properties from the payload,
            // so required values are not enforced here.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the BarcodeCheckInInfo class.
        /// </summary>
        public BarcodeCheckInInfo(string barcode, bool manual, long? restaurantId = default(long?), double? latitude = default(double?), double? longitude = default(double?), int? gpsAccuracy = default(int?))
        {
            // Barcode and Manual are the only parameters without defaults, so callers must always
            // supply both; restaurant and location values stay null unless given.
            Barcode = barcode;
            RestaurantId = restaurantId;
            Manual = manual;
            // Latitude, Longitude and GpsAccuracy are nullable and independent, so one may be set
            // while the others stay null; nothing here checks that they arrive together.
            Latitude = latitude;
            Longitude = longitude;
            GpsAccuracy = gpsAccuracy;
            // CustomInit runs after all assignments, so any defaults it sets overwrite the
            // constructor arguments.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Gets or sets barcode value.
        /// </summary>
        [JsonProperty(PropertyName = "barcode")]
        public string Barcode { get; set; }

        /// <summary>
        /// Gets or sets location Id. It&apos;s required if location is not defined
        /// by connection method or manual is false.
        /// </summary>
        [JsonProperty(PropertyName = "restaurantId")]
        public long? RestaurantId { get; set; }

        /// <summary>
        /// Gets or sets defines if Check-In was manually initiated.
        /// </summary>
        [JsonProperty(PropertyName = "manual")]
        public bool Manual { get; set; }

        /// <summary>
        /// Gets or sets user location latitude.
        /// </summary>
        [JsonProperty(PropertyName = "latitude")]
        public double? Latitude { get; set; }

        /// <summary>
        /// Gets or sets user location longitude.
        /// </summary>
        [JsonProperty(PropertyName = "longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// Gets or sets user&apos;s location accuracy.
        /// </summary>
        [JsonProperty(PropertyName = "gpsAccuracy")]
        public int? GpsAccuracy { get; set; }
    }
}
