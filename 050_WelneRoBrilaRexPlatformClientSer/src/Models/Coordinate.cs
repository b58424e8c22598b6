using WelneRo.Framework.Client.Services.Platform.Locations;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Representation of a geographical coordinate represented by longitude and latitude.
    /// </summary>
    public class Coordinate : ICoordinate
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Coordinate"/> class.
        /// </summary>
        public Coordinate()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Coordinate"/> class.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        public Coordinate(double latitude = 0.0, double longitude = 0.0)
        {
            // Both values default to 0.0, so an unset coordinate cannot be told apart from the
            // point at latitude 0 and longitude 0. No range is checked here.
            Latitude = latitude;
            Longitude = longitude;
        }

        ///<summary>
        /// The geographical north&#x2F;south axis location.
        /// </summary>
        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        ///<summary>
        /// The geographical east&#x2F;west axis location.
        /// </summary>
        [JsonProperty("longitude")]
        public double Longitude { get; set; }
    }
}
