using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// This defines the business status of the order <br/>Possible values include: 'Completed', 'Canceled', 'Transmitting', 'Scheduled', 'PendingManualFire', 'InProgress'
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum OrderStatus
    {
        /// <summary>
        /// Completed is value 0 and the default; numeric order here does not follow the order
        /// lifecycle.
        /// </summary>
        [EnumMember(Value = "Completed")]
        Completed, 
        [EnumMember(Value = "Canceled")]
        Canceled, 
        [EnumMember(Value = "Transmitting")]
        Transmitting, 
        [EnumMember(Value = "Scheduled")]
        Scheduled, 
        /// <summary>
        /// Inserting members before the end shifts the numbers of later ones, which matters
        /// wherever the integer rather than the text is stored.
        /// </summary>
        [EnumMember(Value = "PendingManualFire")]
        PendingManualFire, 
        [EnumMember(Value = "InProgress")]
        InProgress
    }
}
