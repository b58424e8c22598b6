/*
 * Lists the statuses a location can have, serialized by Newtonsoft.Json as the camel-case strings
 * in each EnumMember attribute.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    /// <summary>
    /// Without this converter the values would be written as the numbers 0 to 3.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LocationStatus
    {
        [EnumMember(Value = "open")]
        Open,
        [EnumMember(Value = "closed")]
        Closed,
        [EnumMember(Value = "comingSoon")]
        ComingSoon,
        [EnumMember(Value = "tempClosed")]
        TempClosed,
    }
}
