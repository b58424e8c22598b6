using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// This defines the method by which the tip is being added <br/>Possible values include: 'Dollars', 'Percent'
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TipsType
    {
        /// <summary>
        /// Dollars is the default; the tip amount field is read as currency or as a percentage
        /// depending on this.
        /// </summary>
        [EnumMember(Value = "Dollars")]
        Dollars, 
        [EnumMember(Value = "Percent")]
        Percent
    }
}
