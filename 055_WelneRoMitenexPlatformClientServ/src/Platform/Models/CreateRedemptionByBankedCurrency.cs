using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using Microsoft.Rest;

    /// <summary>
    /// Redemption of banked currency. The location and GPS fields are optional, and a null value is
    /// kept distinct from 0.
    /// </summary>
    public class CreateRedemptionByBankedCurrency : ICreateRedemptionByBankedCurrency
    {
        /// <summary>
        /// Initializes a new instance of the CreateRedemptionByBankedCurrency class.
        /// </summary>
        public CreateRedemptionByBankedCurrency() { }

        /// <summary>
        /// Initializes a new instance of the CreateRedemptionByBankedCurrency class.
        /// </summary>
        public CreateRedemptionByBankedCurrency(double bankedCurrency, long? locationId = default(long?), double? latitude = default(double?), double? longitude = default(double?), long? gpsAccuracy = default(long?))
        {
            // BankedCurrency is the amount to redeem. The client does not check its range, so 0 or
            // a negative amount is sent as given.
            BankedCurrency = bankedCurrency;
            LocationId = locationId;
            Latitude = latitude;
            Longitude = longitude;
            GpsAccuracy = gpsAccuracy;
        }

        /// <summary>
        /// Gets or sets the amount to apply for redemption
        /// </summary>
        [JsonProperty(PropertyName = "bankedCurrency")]
        public double BankedCurrency { get; set; }

        /// <summary>
        /// Gets or sets the location id that this redemption is scanned
        /// </summary>
        [JsonProperty(PropertyName = "locationId")]
        public long? LocationId { get; set; }

        /// <summary>
        /// Gets or sets the user latitude
        /// </summary>
        [JsonProperty(PropertyName = "latitude")]
        public double? Latitude { get; set; }

        /// <summary>
        /// Gets or sets the user longitude
        /// </summary>
        [JsonProperty(PropertyName = "longitude")]
        public double? Longitude { get; set; }

        /// <summary>
        /// Gets or sets the accuracy of the GPS coordinates (in meters)
        /// </summary>
        [JsonProperty(PropertyName = "gpsAccuracy")]
        public long? GpsAccuracy { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
        }
    }
}
