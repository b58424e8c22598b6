/*
 * Describes one origin-to-destination request as two coordinate strings plus an optional travel
 * mode, unit mode and language. It is serialized under camelCase keys and exposed as
 * IMatrixSearchParams.
 */
using WelneRo.Framework.Client.Services.Platform.Locations;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public class MatrixSearchParams : IMatrixSearchParams
    {
        [JsonProperty(PropertyName = "originCoordinate")]
        public string OriginCoordinate { get; set; }

        [JsonProperty(PropertyName = "destinationCoordinate")]
        public string DestinationCoordinate { get; set; }

        [JsonProperty(PropertyName = "travelMode")]
        public string TravelMode { get; set; }

        [JsonProperty(PropertyName = "unitMode")]
        public string UnitMode { get; set; }

        [JsonProperty(PropertyName = "language")]
        public string Language { get; set; }

        public MatrixSearchParams()
        {
        }

        /// <summary>
        /// Both coordinates must be passed. The three optional settings stay null when left out, so
        /// this type supplies no default for them.
        /// </summary>
        public MatrixSearchParams(string originCoordinate, string destinationCoordinate, string travelMode = default, string unitMode = default, string language = default)
        {
            OriginCoordinate = originCoordinate;
            DestinationCoordinate = destinationCoordinate;
            TravelMode = travelMode;
            UnitMode = unitMode;
            Language = language;
        }
    }
}
