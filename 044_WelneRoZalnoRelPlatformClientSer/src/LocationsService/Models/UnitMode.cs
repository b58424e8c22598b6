/*
 * StringEnumConverter writes and reads this enum as its EnumMember strings "metric" and "imperial"
 * instead of numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum UnitMode
    {
        [EnumMember(Value = "metric")]
        Metric,
        [EnumMember(Value = "imperial")]
        Imperial
    }
}
