/*
 * Holds one leg of a route as Json.NET reads or writes it. Each leg has a list of DirectionStep
 * entries, its start and end Coordinate, and its distance and duration as TextValueInt64 values.
 * DirectionRoute groups these legs, and each step carries only its own start and end coordinates.
 */
namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public class DirectionLeg
    {
        /// <summary>
        /// Initializes a new instance of the DirectionLeg class.
        /// </summary>
        public DirectionLeg()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DirectionLeg class.
        /// </summary>
        public DirectionLeg(IList<DirectionStep> steps = default(IList<DirectionStep>), Coordinate startCoordinate = default(Coordinate), Coordinate endCoordinate = default(Coordinate), TextValueInt64 distance = default(TextValueInt64), TextValueInt64 duration = default(TextValueInt64))
        {
            // The constructor stores the arguments as given, with no copying or null checks. A
            // caller's list therefore stays shared with this instance, and any omitted argument
            // leaves its property null.
            this.Steps = steps;
            this.StartCoordinate = startCoordinate;
            this.EndCoordinate = endCoordinate;
            this.Distance = distance;
            this.Duration = duration;
        }

        [JsonProperty(PropertyName = "steps")]
        public IList<DirectionStep> Steps { get; set; }

        [JsonProperty(PropertyName = "startCoordinate")]
        public Coordinate StartCoordinate { get; set; }

        [JsonProperty(PropertyName = "endCoordinate")]
        public Coordinate EndCoordinate { get; set; }

        [JsonProperty(PropertyName = "distance")]
        public TextValueInt64 Distance { get; set; }

        [JsonProperty(PropertyName = "duration")]
        public TextValueInt64 Duration { get; set; }

    }
}
