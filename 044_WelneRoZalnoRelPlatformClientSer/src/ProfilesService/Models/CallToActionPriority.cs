using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    /// <summary>
    /// Defines the action priority <br/>Possible values include: 'Primary', 'Secondary'
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CallToActionPriority
    {
        /// <summary>
        /// Primary is value 0, so an unset priority serializes as "Primary".
        /// </summary>
        [EnumMember(Value = "Primary")]
        Primary, 
        [EnumMember(Value = "Secondary")]
        Secondary
    }
}
