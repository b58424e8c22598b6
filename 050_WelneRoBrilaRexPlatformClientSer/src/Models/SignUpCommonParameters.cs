using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Body that completes a sign-up begun with a social sign-in.
    /// </summary>
    public class SignUpCommonParameters
    {
        /// <summary>
        /// Initializes a new instance of the SignUpCommonParameters class.
        /// </summary>
        public SignUpCommonParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SignUpCommonParameters class.
        /// </summary>
        public SignUpCommonParameters(UserInformation userInformation, NotificationPreferences notificationPreferences, string inviteCode)
        {
            UserInformation = userInformation;
            NotificationPreferences = notificationPreferences;
            InviteCode = inviteCode;
        }

        [JsonProperty(PropertyName = "userInformation")]
        public UserInformation UserInformation { get; set; }

        [JsonProperty(PropertyName = "notificationPreferences")]
        public NotificationPreferences NotificationPreferences { get; set; }

        [JsonProperty(PropertyName = "inviteCode")]
        public string InviteCode { get; set; }
    }
}
