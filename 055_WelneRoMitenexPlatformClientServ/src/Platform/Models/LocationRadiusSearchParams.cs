namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Locations;
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Location radius search parameters.
    /// </summary>
    public partial class LocationRadiusSearchParams : ILocationRadiusSearchParams
    {
        /// <summary>
        /// Initializes a new instance of the LocationRadiusSearchParams
        /// class.
        /// </summary>
        public LocationRadiusSearchParams()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LocationRadiusSearchParams
        /// class.
        /// </summary>
        /// <param name="centerCoordinate">Gets or sets the CenterCoordinate
        /// property.</param>
        /// <param name="radius">Gets or sets the Radius property.</param>
        /// <param name="supportedDeliveryModes">Gets or sets the
        /// SupportedDeliveryModes property.</param>
        /// <param name="userCoordinate">Gets or sets the UserCoordinate
        /// property.</param>
        /// <param name="unitMode">Gets or sets the UnitMode property.
        /// </param>
        /// <param name="page">Gets or sets the Page property.</param>
        /// <param name="pageSize">Gets or sets the PageSize property.
        /// </param>
        public LocationRadiusSearchParams(string centerCoordinate, long radius = default, IList<string> supportedDeliveryModes = default, string userCoordinate = default, string unitMode = default, int page = default, int pageSize = default)
        {
            // The constructor does not reject a null CenterCoordinate; only Validate does. Radius,
            // Page and PageSize default to 0 when omitted.
            CenterCoordinate = centerCoordinate;
            Radius = radius;
            // The list is kept by reference, so it is shared with the caller.
            SupportedDeliveryModes = supportedDeliveryModes;
            UserCoordinate = userCoordinate;
            UnitMode = unitMode;
            Page = page;
            PageSize = pageSize;
        }

        /// <summary>
        /// Gets or sets the CenterCoordinate property.
        /// </summary>
        [JsonProperty(PropertyName = "centerCoordinate")]
        public string CenterCoordinate { get; set; }

        /// <summary>
        /// Gets or sets the Radius property.
        /// </summary>
        [JsonProperty(PropertyName = "radius")]
        public long Radius { get; set; }

        /// <summary>
        /// Gets or sets the SupportedDeliveryModes property.
        /// </summary>
        [JsonProperty(PropertyName = "supportedDeliveryModes")]
        public IList<string> SupportedDeliveryModes { get; set; }

        /// <summary>
        /// Gets or sets the UserCoordinate property.
        /// </summary>
        [JsonProperty(PropertyName = "userCoordinate")]
        public string UserCoordinate { get; set; }

        /// <summary>
        /// Gets or sets the UnitMode property.
        /// </summary>
        [JsonProperty(PropertyName = "unitMode")]
        public string UnitMode { get; set; }

        /// <summary>
        /// Gets or sets the Page property.
        /// </summary>
        [JsonProperty(PropertyName = "page")]
        public int Page { get; set; }

        /// <summary>
        /// Gets or sets the PageSize property.
        /// </summary>
        [JsonProperty(PropertyName = "pageSize")]
        public int PageSize { get; set; }

        /// <summary>
        /// Gets or sets the IncludeOfflineLocations property.
        /// </summary>
        public bool IncludeOfflineLocations { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // CenterCoordinate is the only field checked. A zero Radius, Page or PageSize passes
            // validation, and so do null delivery modes.
            if (CenterCoordinate == null)
            {
                // The exception carries the CannotBeNull rule and the property name so callers can
                // tell which field failed.
                throw new ValidationException(ValidationRules.CannotBeNull, "CenterCoordinate");
            }
        }
    }
}
