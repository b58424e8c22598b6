namespace WelneRo.Framework.Core.Services.Rewards.RewardRedeem
{
    /// <summary>
    /// Represents a request to obtain the redemption information for a special offer.
    /// </summary>
    public class SpecialOfferRedeemRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialOfferRedeemRequest" /> class.
        /// </summary>
        /// <param name="specialOfferId">The special offer ID.</param>
        public SpecialOfferRedeemRequest(long specialOfferId)
        {
            // Any long is accepted, including zero and negative values.
            SpecialOfferId = specialOfferId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialOfferRedeemRequest" /> class.
        /// </summary>
        /// <param name="specialOfferId">The special offer ID.</param>
        /// <param name="locationId">The location ID where the reward will be redeemed.</param>
        /// <param name="latitude">The latitude where the reward will be redeemed.</param>
        /// <param name="longitude">The longitude where the reward will be redeemed.</param>
        /// <param name="gpsAccuracy">The gps accuracy across all three coordinates.</param>
        public SpecialOfferRedeemRequest(long specialOfferId, long? locationId, double? latitude, double? longitude, int? gpsAccuracy)
            : this(specialOfferId)
        {
            // All four are optional. Null means not supplied, and the single-argument constructor
            // leaves all of them null.
            LocationId = locationId;
            Latitude = latitude;
            Longitude = longitude;
            GpsAccuracy = gpsAccuracy;
        }

        /// <summary>
        /// Gets the special offer ID.
        /// </summary>
        public long SpecialOfferId { get; }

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
