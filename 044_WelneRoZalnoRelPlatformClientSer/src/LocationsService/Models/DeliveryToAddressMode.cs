/*
 * Defines the two delivery-to-address modes, which Newtonsoft.Json writes and reads as "dispatch"
 * and "delivery".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    /// <summary>
    /// StringEnumConverter uses the EnumMember values instead of the enum's numbers.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeliveryToAddressMode
    {
        [EnumMember(Value = "dispatch")]
        Dispatch,
        [EnumMember(Value = "delivery")]
        Delivery
    }
}
