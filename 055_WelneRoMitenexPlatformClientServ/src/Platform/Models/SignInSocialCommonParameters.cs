using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Completes a social sign-in: invite code, personal details and notification settings.
    /// </summary>
    public class SignInSocialCommonParameters
    {
        /// <summary>
        /// Initializes a new instance of the SignInSocialCommonParameters class.
        /// </summary>
        public SignInSocialCommonParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SignInSocialCommonParameters class.
        /// </summary>
        public SignInSocialCommonParameters(string inviteCode = default(string), SignInSocialUserInformation user = default(SignInSocialUserInformation), NotificationPreferences notificationPreferences = default(NotificationPreferences))
        {
            InviteCode = inviteCode;
            User = user;
            NotificationPreferences = notificationPreferences;
        }

        [JsonProperty(PropertyName = "inviteCode")]
        public string InviteCode { get; set; }

        [JsonProperty(PropertyName = "user")]
        public SignInSocialUserInformation User { get; set; }

        [JsonProperty(PropertyName = "notificationPreferences")]
        public NotificationPreferences NotificationPreferences { get; set; }
    }
}
