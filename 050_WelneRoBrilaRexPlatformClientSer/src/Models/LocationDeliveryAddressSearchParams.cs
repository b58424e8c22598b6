using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Search for delivery locations. Street address, city and zip code are required by Validate,
    /// while the coordinate, radius and time are optional.
    /// </summary>
    public class LocationDeliveryAddressSearchParams : WelneRo.Framework.Client.Services.Platform.Delivery.ILocationDeliveryAddressSearchParams
    {
        /// <summary>Street address to search for delivery locations near.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "streetAddress")]
        public string StreetAddress { get; set; }

        /// <summary>City to search for delivery locations near.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        /// <summary>Zip code to search for delivery locations near.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "zipCode")]
        public string ZipCode { get; set; }
        /// <summary>
        /// Initializes a new instance of the LocationDeliveryAddressSearchParams class.
        /// </summary>
        public LocationDeliveryAddressSearchParams() { }

        /// <summary>
        /// Initializes a new instance of the LocationDeliveryAddressSearchParams class.
        /// </summary>
        /// <param name="streetAddress">
        /// Street address to search for delivery locations near.
        /// </param>
        /// <param name="city">
        /// City to search for delivery locations near.
        /// </param>
        /// <param name="zipCode">
        /// Zip code to search for delivery locations near.
        /// </param>
        /// <param name="addressCoordinate">
        /// Coordinates to search for delivery locations near.  This is typically only
        /// used for querying by current location in cases where we do not have a known
        /// address.
        /// </param>
        /// <param name="radius">
        /// Radius in miles or kilometers depending on the value passed to `UnitMode`.
        /// </param>
        /// <param name="unitMode">
        /// Unit mode.  Supported values are `miles` and `kilometers`.
        /// </param>
        /// <param name="timeWantedUtc">Time wanted (UTC).</param>
        /// <param name="page">Page</param>
        /// <param name="pageSize">Page size</param>
        public LocationDeliveryAddressSearchParams(string streetAddress, string city, string zipCode, Coordinate addressCoordinate = default(Coordinate), long? radius = default(long?), string unitMode = default(string), System.DateTime? timeWantedUtc = default(System.DateTime?), int page = default(int), int pageSize = default(int))
        {
            // The constructor accepts null for the three address strings; nothing is checked until
            // Validate runs. Page and PageSize default to 0 when omitted.
            AddressCoordinate = addressCoordinate;
            Radius = radius;
            UnitMode = unitMode;
            TimeWantedUtc = timeWantedUtc;
            StreetAddress = streetAddress;
            City = city;
            ZipCode = zipCode;
            Page = page;
            PageSize = pageSize;
        }

        /// <summary>Coordinates to search for delivery locations near.  This is typically only used for querying by current location in cases where we do not have a known address.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "addressCoordinate")]
        public Coordinate AddressCoordinate { get; set; }

        /// <summary>Radius in miles or kilometers depending on the value passed to `UnitMode`.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "radius")]
        public long? Radius { get; set; }

        /// <summary>Unit mode.  Supported values are `miles` and `kilometers`.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "unitMode")]
        public string UnitMode { get; set; }

        /// <summary>Time wanted (UTC).</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "timeWantedUtc")]
        public System.DateTime? TimeWantedUtc { get; set; }

        /// <summary>Page</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "page")]
        public int Page { get; set; }

        /// <summary>Page size</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "pageSize")]
        public int PageSize { get; set; }
        /// <summary>Coordinates to search for delivery locations near.  This is typically only used for querying by current location in cases where we do not have a known address.</summary>
        WelneRo.Framework.Client.Services.Platform.Locations.ICoordinate WelneRo.Framework.Client.Services.Platform.Delivery.ILocationDeliveryAddressSearchParams.AddressCoordinate
        {
            get { return this.AddressCoordinate; }
            // Values set through the interface are converted to the concrete Coordinate, so
            // AddressCoordinate always holds that type or whatever the mapper returns for null.
            set { this.AddressCoordinate = WelneRo.Framework.Client.Services.Platform.Locations.CoordinateMapper.ToPlatform<Coordinate>(value); }
        }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // Only null is rejected; an empty or blank string passes. The checks run in order, so
            // with several nulls the exception names StreetAddress first.
            if (StreetAddress == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "StreetAddress");
            }
            if (City == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "City");
            }
            if (ZipCode == null)
            {
                throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.CannotBeNull, "ZipCode");
            }
        }
    }
}
