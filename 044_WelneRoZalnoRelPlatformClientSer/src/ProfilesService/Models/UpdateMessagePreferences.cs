using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models
{
    /// <summary>
    /// Request body for changing message preferences; each flag is nullable.
    /// </summary>
    public class UpdateMessagePreferences
    {
        public UpdateMessagePreferences()
        {
        }

        /// <summary>
        /// Every flag defaults to null, so a caller can set one preference and leave the others
        /// null.
        /// </summary>
        public UpdateMessagePreferences(bool? emailNotificationEnabled = default(bool?),
                                        bool? pushNotificationEnabled = default(bool?),
                                        bool? sendComplianceTextMessage = default(bool?))
        {
            // Null, true and false are three distinct values; null is not the same as false here.
            EmailNotificationEnabled = emailNotificationEnabled;
            PushNotificationEnabled = pushNotificationEnabled;
            SendComplianceTextMessage = sendComplianceTextMessage;
        }

        /// <summary>
        /// Whether the user likes to receive email notifications.
        /// </summary>
        [JsonProperty(PropertyName = "emailNotificationEnabled")]
        public bool? EmailNotificationEnabled { get; set; }

        /// <summary>
        /// Whether the user likes to receive push notifications.
        /// </summary>
        [JsonProperty(PropertyName = "pushNotificationEnabled")]
        public bool? PushNotificationEnabled { get; set; }

        /// <summary>
        /// Whether the user likes to receive SMS compliance text message.
        /// </summary>
        [JsonProperty(PropertyName = "sendComplianceTextMessage")]
        public bool? SendComplianceTextMessage { get; set; }
    }
}
