using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// This defines the delivery status of the order <br/>Possible values include: 'Pending', 'PickupInProgress', 'DeliveryInProgress', 'Delivered', 'Canceled', 'Unknown'
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DeliveryProgress
    {
        /// <summary>
        /// Pending is first, so an unset DeliveryProgress field defaults to Pending rather than
        /// Unknown.
        /// </summary>
        [EnumMember(Value = "Pending")]
        Pending, 
        [EnumMember(Value = "PickupInProgress")]
        PickupInProgress, 
        [EnumMember(Value = "DeliveryInProgress")]
        DeliveryInProgress, 
        [EnumMember(Value = "Delivered")]
        Delivered, 
        /// <summary>
        /// Canceled shares its wire text with OrderStatus.Canceled but is a separate type; values
        /// do not convert between them.
        /// </summary>
        [EnumMember(Value = "Canceled")]
        Canceled, 
        [EnumMember(Value = "Unknown")]
        Unknown
    }
}
