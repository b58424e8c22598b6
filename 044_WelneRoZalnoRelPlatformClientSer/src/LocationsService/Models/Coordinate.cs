namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Runtime;

    /// <summary>
    /// A latitude and longitude pair in degrees, held as non-nullable doubles.
    /// </summary>
    public class Coordinate
    {
        /// <summary>
        /// Initializes a new instance of the Coordinate class.
        /// </summary>
        public Coordinate()
        {
        }

        /// <summary>
        /// Initializes a new instance of the Coordinate class.
        /// </summary>
        public Coordinate(double latitude = default(double), double longitude = default(double))
        {
            // The defaults give 0,0, which is a valid point, so a missing coordinate cannot be
            // told apart from a real one at that spot.
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        [JsonProperty(PropertyName = "latitude")]
        public double Latitude { get; set; }

        [JsonProperty(PropertyName = "longitude")]
        public double Longitude { get; set; }

    }
}
