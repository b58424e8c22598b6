/*
 * Carries a change to notification preferences in which each field is a nullable bool. An unset
 * value stays null, and Newtonsoft.Json writes it as null unless the serializer settings ignore
 * nulls.
 */
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.ProfilesService.Models
{
    public class UpdateMessagePreferences
    {
        public UpdateMessagePreferences()
        {

        }

        public UpdateMessagePreferences(bool? emailNotificationEnabled = default(bool?), bool? pushNotificationEnabled = default(bool?), bool? sendComplianceTextMessage = default(bool?))
        {
            EmailNotificationEnabled = emailNotificationEnabled;
            PushNotificationEnabled = pushNotificationEnabled;
            SendComplianceTextMessage = sendComplianceTextMessage;
        }

        [JsonProperty(PropertyName = "emailNotificationEnabled")]
        public bool? EmailNotificationEnabled { get; set; }

        [JsonProperty(PropertyName = "pushNotificationEnabled")]
        public bool? PushNotificationEnabled { get; set; }

        /// <summary>
        /// This request has no text-message switch like the one in MessagePreferences. It carries
        /// this compliance flag in its place.
        /// </summary>
        [JsonProperty(PropertyName = "sendComplianceTextMessage")]
        public bool? SendComplianceTextMessage { get; set; }
    }
}
