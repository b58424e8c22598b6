using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    /// <summary>
    /// Defines the content type <br/>Possible values include: 'Image', 'Video', 'Color'
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ContentType
    {
        /// <summary>
        /// Image is value 0 and becomes the content type whenever the field is left unset.
        /// </summary>
        [EnumMember(Value = "Image")]
        Image, 
        [EnumMember(Value = "Video")]
        Video, 
        [EnumMember(Value = "Color")]
        Color
    }
}
