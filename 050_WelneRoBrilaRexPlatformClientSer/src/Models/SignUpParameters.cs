/*
 * Holds the request body for an email-and-password sign-up: the credentials plus nested user
 * information, notification preferences and device information, each written under its own JSON
 * key. Unlike the sibling models, the full constructor has no default arguments, so all six values
 * must be passed in order.
 */
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Body of a sign-up with email and password.
    /// </summary>
    public class SignUpParameters
    {
        /// <summary>
        /// Initializes a new instance of the SignUpParameters class.
        /// </summary>
        public SignUpParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SignUpParameters class.
        /// </summary>
        public SignUpParameters(string email, string password, UserInformation userInformation, NotificationPreferences notificationPreferences, DeviceInformation deviceInformation, string inviteCode)
        {
            // Values are stored exactly as given; nothing here checks for null, empty or format.
            Email = email;
            Password = password;
            UserInformation = userInformation;
            NotificationPreferences = notificationPreferences;
            DeviceInformation = deviceInformation;
            InviteCode = inviteCode;
        }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// Serialized as a nested JSON object under this key; stays null unless it is set.
        /// </summary>
        [JsonProperty(PropertyName = "userInformation")]
        public UserInformation UserInformation { get; set; }

        [JsonProperty(PropertyName = "notificationPreferences")]
        public NotificationPreferences NotificationPreferences { get; set; }

        [JsonProperty(PropertyName = "deviceInformation")]
        public DeviceInformation DeviceInformation { get; set; }

        /// <summary>
        /// Kept as a plain string with no check, so an unused code can be passed as null.
        /// </summary>
        [JsonProperty(PropertyName = "inviteCode")]
        public string InviteCode { get; set; }
    }
}
