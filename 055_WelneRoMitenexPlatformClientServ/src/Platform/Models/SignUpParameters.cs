using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A new account: credentials, personal details, referral code, device and notification settings.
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
        public SignUpParameters(string email = default(string), string password = default(string), UserInformation userInformation = default(UserInformation), string referralCode = default(string), DeviceInformation deviceInformation = default(DeviceInformation), NotificationPreferences notificationPreferences = default(NotificationPreferences))
        {
            Email = email;
            Password = password;
            UserInformation = userInformation;
            ReferralCode = referralCode;
            DeviceInformation = deviceInformation;
            NotificationPreferences = notificationPreferences;
        }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "userInformation")]
        public UserInformation UserInformation { get; set; }

        [JsonProperty(PropertyName = "referralCode")]
        public string ReferralCode { get; set; }

        [JsonProperty(PropertyName = "deviceInformation")]
        public DeviceInformation DeviceInformation { get; set; }

        [JsonProperty(PropertyName = "notificationPreferences")]
        public NotificationPreferences NotificationPreferences { get; set; }
    }
}
