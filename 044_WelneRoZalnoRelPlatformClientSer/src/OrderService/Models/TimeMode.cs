using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// Defines desired order 'FulfillmentTime' <br/>Possible values include: 'Asap', 'Advance', 'ManualFire'
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TimeMode
    {
        /// <summary>
        /// Asap is value 0, so a TimeMode left unset serializes as "Asap".
        /// </summary>
        [EnumMember(Value = "Asap")]
        Asap, 
        [EnumMember(Value = "Advance")]
        Advance, 
        /// <summary>
        /// ManualFire pairs with OrderStatus.PendingManualFire on the order side.
        /// </summary>
        [EnumMember(Value = "ManualFire")]
        ManualFire
    }
}
