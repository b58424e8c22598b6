using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    /// <summary>
    /// Defines the restriction type <br/>Possible values include: 'Nuts', 'Dairy', 'Soy'
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DietaryRestrictions
    {
        /// <summary>
        /// This is a plain enum without Flags, so one value holds one restriction; several need a
        /// collection.
        /// </summary>
        [EnumMember(Value = "Nuts")]
        Nuts, 
        [EnumMember(Value = "Dairy")]
        Dairy, 
        [EnumMember(Value = "Soy")]
        Soy
    }
}
