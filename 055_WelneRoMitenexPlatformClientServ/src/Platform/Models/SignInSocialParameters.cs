/*
 * Carries the fields of a social sign-in request, and Newtonsoft.Json serializes each one under
 * the camel-case name in its JsonProperty attribute, with nested objects for user, notification
 * and device details.
 */
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Social sign-in parameters.
    /// </summary>
    public class SignInSocialParameters
    {
        /// <summary>
        /// Initializes a new instance of the SignInSocialParameters class.
        /// </summary>
        public SignInSocialParameters()
        {
        }

        [JsonProperty(PropertyName = "provider")]
        public string Provider { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }

        [JsonProperty(PropertyName = "accessToken")]
        public string AccessToken { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        /// <summary>
        /// UpdateProfile is a non-nullable bool, so it is always written to the JSON and is false
        /// when the caller never sets it.
        /// </summary>
        [JsonProperty(PropertyName = "updateProfile")]
        public bool UpdateProfile { get; set; }

        [JsonProperty(PropertyName = "userInformation")]
        public SignInSocialUserInformation UserInformation { get; set; }

        [JsonProperty(PropertyName = "notificationPreferences")]
        public NotificationPreferences NotificationPreferences { get; set; }

        [JsonProperty(PropertyName = "deviceInformation")]
        public DeviceInformation DeviceInformation { get; set; }

        /// <summary>
        /// InviteCode is an optional plain string that stays null unless the caller assigns it.
        /// </summary>
        [JsonProperty(PropertyName = "inviteCode")]
        public string InviteCode { get; set; }
    }
}
