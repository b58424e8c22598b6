namespace WelneRo.Framework.Core.Services.Rewards.RewardRedeem
{
    /// <summary>
    /// Represents a request to obtain the redemption information for a banked currency.
    /// </summary>
    public class BankedCurrencyRedeemRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BankedCurrencyRedeemRequest"/> class.
        /// </summary>
        /// <param name="bankedCurrency">The banked currency reward ID.</param>
        public BankedCurrencyRedeemRequest(double bankedCurrency)
        {
            // Stored exactly as given, with no range check, so zero and negative values are
            // accepted.
            BankedCurrency = bankedCurrency;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BankedCurrencyRedeemRequest"/> class.
        /// </summary>
        /// <param name="bankedCurrency">The banked currency reward ID.</param>
        /// <param name="locationId">The location ID where the reward will be redeemed.</param>
        /// <param name="latitude">The latitude where the reward will be redeemed.</param>
        /// <param name="longitude">The longitude where the reward will be redeemed.</param>
        /// <param name="gpsAccuracy">The gps accuracy across all three coordinates.</param>
        public BankedCurrencyRedeemRequest(double bankedCurrency, long? locationId, double? latitude, double? longitude, int? gpsAccuracy)
            : this(bankedCurrency)
        {
            // All four are optional. Null means not supplied, and the single-argument constructor
            // leaves all of them null.
            LocationId = locationId;
            Latitude = latitude;
            Longitude = longitude;
            GpsAccuracy = gpsAccuracy;
        }

        /// <summary>
        /// Gets the banked currency reward ID.
        /// </summary>
        public double BankedCurrency { get; }

        /// <summary>
        /// Gets the location ID where the reward will be redeemed.
        /// </summary>
        public long? LocationId { get; }

        /// <summary>
        /// Gets the latitude where the reward will be redeemed.
        /// </summary>
        public double? Latitude { get; }

        /// <summary>
        /// Gets the longitude where the reward will be redeemed.
        /// </summary>
        public double? Longitude { get; }

        /// <summary>
        /// Gets the gps accuracy across all three coordinates.
        /// </summary>
        public int? GpsAccuracy { get; }
    }
}
