using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Notification settings to save on the user profile.
    /// </summary>
    public class UpdateNotificationPreferences
    {
        /// <summary>
        /// Initializes a new instance of the UpdateNotificationPreferences class.
        /// </summary>
        public UpdateNotificationPreferences()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UpdateNotificationPreferences class.
        /// </summary>
        public UpdateNotificationPreferences(bool emailNotificationEnabled = default(bool), bool pushNotificationEnabled = default(bool), bool textMessageNotificationEnabled = default(bool))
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
