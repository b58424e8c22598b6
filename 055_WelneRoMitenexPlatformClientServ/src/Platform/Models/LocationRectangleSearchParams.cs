namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Locations;
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Location rectangle search parameters.
    /// </summary>
    public partial class LocationRectangleSearchParams : ILocationRectangleSearchParams
    {
        /// <summary>
        /// Initializes a new instance of the LocationRectangleSearchParams
        /// class.
        /// </summary>
        public LocationRectangleSearchParams()
        {
        }

        /// <summary>
        /// Initializes a new instance of the LocationRectangleSearchParams
        /// class.
        /// </summary>
        /// <param name="coordinates">Gets or sets the Coordinates property.
        /// </param>
        /// <param name="supportedDeliveryModes">Gets or sets the
        /// SupportedDeliveryModes property.</param>
        /// <param name="userCoordinate">Gets or sets the UserCoordinate
        /// property.</param>
        /// <param name="unitMode">Gets or sets the UnitMode property.
        /// </param>
        /// <param name="page">Gets or sets the Page property.</param>
        /// <param name="pageSize">Gets or sets the PageSize property.
        /// </param>
        public LocationRectangleSearchParams(string coordinates, IList<string> supportedDeliveryModes = default, string userCoordinate = default, string unitMode = default, int page = default, int pageSize = default)
        {
            // The constructor accepts a null Coordinates value; the check happens only in
            // Validate. Page and PageSize default to 0 when omitted.
            Coordinates = coordinates;
            // The list is shared with the caller, not copied.
            SupportedDeliveryModes = supportedDeliveryModes;
            UserCoordinate = userCoordinate;
            UnitMode = unitMode;
            Page = page;
            PageSize = pageSize;
        }

        /// <summary>
        /// Gets or sets the Coordinates property.
        /// </summary>
        [JsonProperty(PropertyName = "coordinates")]
        public string Coordinates { get; set; }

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
            // Coordinates is the only required field here. The content of the string is not
            // checked, so an empty string passes.
            if (Coordinates == null)
            {
                // The exception names the failing property together with the CannotBeNull rule.
                throw new ValidationException(ValidationRules.CannotBeNull, "Coordinates");
            }
        }
    }
}
