namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    using WelneRo.Framework.Client.Services.Platform.Locations;
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// Matrix search parameters.
    /// </summary>
    public partial class MatrixSearchParams : IMatrixSearchParams
    {
        /// <summary>
        /// Initializes a new instance of the MatrixSearchParams class.
        /// </summary>
        public MatrixSearchParams()
        {
        }

        /// <summary>
        /// Initializes a new instance of the MatrixSearchParams class.
        /// </summary>
        /// <param name="originCoordinate">Gets or sets the OriginCoordinate
        /// property.</param>
        /// <param name="destinationCoordinate">Gets or sets the
        /// DestinationCoordinate property.</param>
        /// <param name="travelMode">Gets or sets the TravelMode property.
        /// </param>
        /// <param name="unitMode">Gets or sets the UnitMode property.
        /// </param>
        /// <param name="language">Gets or sets the Language property.</param>
        public MatrixSearchParams(string originCoordinate, string destinationCoordinate, string travelMode = default, string unitMode = default, string language = default)
        {
            // The constructor accepts null coordinates; they are rejected only when Validate runs.
            OriginCoordinate = originCoordinate;
            DestinationCoordinate = destinationCoordinate;
            TravelMode = travelMode;
            UnitMode = unitMode;
            Language = language;
        }

        /// <summary>
        /// Gets or sets the OriginCoordinate property.
        /// </summary>
        [JsonProperty(PropertyName = "originCoordinate")]
        public string OriginCoordinate { get; set; }

        /// <summary>
        /// Gets or sets the DestinationCoordinate property.
        /// </summary>
        [JsonProperty(PropertyName = "destinationCoordinate")]
        public string DestinationCoordinate { get; set; }

        /// <summary>
        /// Gets or sets the TravelMode property.
        /// </summary>
        [JsonProperty(PropertyName = "travelMode")]
        public string TravelMode { get; set; }

        /// <summary>
        /// Gets or sets the UnitMode property.
        /// </summary>
        [JsonProperty(PropertyName = "unitMode")]
        public string UnitMode { get; set; }

        /// <summary>
        /// Gets or sets the Language property.
        /// </summary>
        [JsonProperty(PropertyName = "language")]
        public string Language { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // The origin is checked first, so when both coordinates are null the error names
            // OriginCoordinate.
            if (OriginCoordinate == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "OriginCoordinate");
            }
            // Only null is rejected here. Empty strings pass, and TravelMode, UnitMode and
            // Language are never checked.
            if (DestinationCoordinate == null)
            {
                throw new ValidationException(ValidationRules.CannotBeNull, "DestinationCoordinate");
            }
        }
    }
}
