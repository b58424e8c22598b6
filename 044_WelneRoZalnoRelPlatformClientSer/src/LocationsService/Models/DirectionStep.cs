namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    /// <summary>
    /// A single segment of a leg, described only by its two end coordinates.
    /// </summary>
    public class DirectionStep
    {
        /// <summary>
        /// Initializes a new instance of the DirectionStep class.
        /// </summary>
        public DirectionStep()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DirectionStep class.
        /// </summary>
        public DirectionStep(Coordinate startCoordinate = default(Coordinate), Coordinate endCoordinate = default(Coordinate))
        {
            this.StartCoordinate = startCoordinate;
            this.EndCoordinate = endCoordinate;
        }

        /// <summary>
        /// Null when the response does not include this field.
        /// </summary>
        [JsonProperty(PropertyName = "startCoordinate")]
        public Coordinate StartCoordinate { get; set; }

        [JsonProperty(PropertyName = "endCoordinate")]
        public Coordinate EndCoordinate { get; set; }

    }
}
