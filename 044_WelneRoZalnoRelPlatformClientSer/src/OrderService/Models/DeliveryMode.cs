using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// This defines the delivery mode for the order <br/>Possible values include: 'PickUp', 'Curbside', 'DriveThru', 'Dispatch', 'Delivery', 'TableSide', 'Unspecified'
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeliveryMode
    {
        /// <summary>
        /// The EnumMember text, not the member name, is what StringEnumConverter writes and reads
        /// in JSON, so renaming a member is safe but changing this string breaks the wire format.
        /// </summary>
        [EnumMember(Value = "PickUp")]
        PickUp, 
        [EnumMember(Value = "Curbside")]
        Curbside, 
        [EnumMember(Value = "DriveThru")]
        DriveThru, 
        [EnumMember(Value = "Dispatch")]
        Dispatch, 
        [EnumMember(Value = "Delivery")]
        Delivery, 
        [EnumMember(Value = "TableSide")]
        TableSide, 
        /// <summary>
        /// Unspecified sits last with underlying value 6, so default(DeliveryMode) is PickUp, not
        /// Unspecified.
        /// </summary>
        [EnumMember(Value = "Unspecified")]
        Unspecified
    }
}
