using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    /// <summary>
    /// Defines the action type <br/>Possible values include: 'ExternalWebLink', 'InternalWebLink', 'DeepLink', 'DrillDown'
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum CallToActionType
    {
        /// <summary>
        /// Text that matches no EnumMember value makes StringEnumConverter throw on read, so the
        /// service adding a type breaks older clients.
        /// </summary>
        [EnumMember(Value = "ExternalWebLink")]
        ExternalWebLink, 
        [EnumMember(Value = "InternalWebLink")]
        InternalWebLink, 
        [EnumMember(Value = "DeepLink")]
        DeepLink, 
        [EnumMember(Value = "DrillDown")]
        DrillDown
    }
}
