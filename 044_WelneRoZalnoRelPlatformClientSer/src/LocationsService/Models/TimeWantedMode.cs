/*
 * StringEnumConverter writes and reads this enum as its EnumMember strings "asap" and "advance"
 * instead of numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TimeWantedMode
    {
        [EnumMember(Value = "asap")]
        Asap,
        [EnumMember(Value = "advance")]
        Advance
    }
}
