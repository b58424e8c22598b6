using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Locations;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Latitude and longitude in a plain pair. Because they are doubles, leaving them unset gives
    /// 0,0 instead of "missing".
    /// </summary>
    public class Coordinate : ICoordinate
    {
        /// <summary>
        /// Initializes a new instance of the Coordinate class.
        /// </summary>
        public Coordinate() { }

        /// <summary>
        /// Initializes a new instance of the Coordinate class.
        /// </summary>
        public Coordinate(double latitude = default(double), double longitude = default(double))
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        /// <summary>
        /// Gets or sets the latitude of this coordinate
        /// </summary>
        [JsonProperty(PropertyName = "latitude")]
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude of the coordinate
        /// </summary>
        [JsonProperty(PropertyName = "longitude")]
        public double Longitude { get; set; }
    }
}
