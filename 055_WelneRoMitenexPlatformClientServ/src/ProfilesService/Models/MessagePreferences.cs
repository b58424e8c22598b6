/*
 * Holds a user's three notification switches for email, push and text message as plain booleans,
 * serialised by Newtonsoft.Json under camel-case names.
 */
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.ProfilesService.Models
{
    public class MessagePreferences
    {
        public MessagePreferences()
        {

        }

        /// <summary>
        /// Every parameter is optional, yet new MessagePreferences() still binds to the
        /// parameterless constructor, because C# prefers a candidate that needs no default values
        /// filled in.
        /// </summary>
        public MessagePreferences(bool emailNotificationEnabled = default(bool), bool pushNotificationEnabled = default(bool), bool textMessageNotificationEnabled = default(bool))
        {
            EmailNotificationEnabled = emailNotificationEnabled;
            PushNotificationEnabled = pushNotificationEnabled;
            TextMessageNotificationEnabled = textMessageNotificationEnabled;
        }

        [JsonProperty(PropertyName = "emailNotificationEnabled")]
        public bool EmailNotificationEnabled { get; set; }

        [JsonProperty(PropertyName = "pushNotificationEnabled")]
        public bool PushNotificationEnabled { get; set; }

        [JsonProperty(PropertyName = "textMessageNotificationEnabled")]
        public bool TextMessageNotificationEnabled { get; set; }
    }
}
