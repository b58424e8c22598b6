using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Body for email and password sign-in. Only email and password are constructor-required.
    /// </summary>
    public class SignInParameters {
        /// <summary>
        /// Initializes a new instance of the SignInParameters class.
        /// </summary>
        public SignInParameters() { }

        /// <summary>
        /// Initializes a new instance of the SignInParameters class.
        /// </summary>
        public SignInParameters(string email, string password, string deviceId = default(string), string googleNotificationToken = default(string), string appleNotificationToken = default(string)) {
            Email = email;
            Password = password;
            DeviceId = deviceId;
            GoogleNotificationToken = googleNotificationToken;
            AppleNotificationToken = appleNotificationToken;
        }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// An optional device id and push tokens are sent with the sign-in, and unset ones
        /// serialize as null.
        /// </summary>
        [JsonProperty(PropertyName = "deviceId")]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = "googleNotificationToken")]
        public string GoogleNotificationToken { get; set; }

        [JsonProperty(PropertyName = "appleNotificationToken")]
        public string AppleNotificationToken { get; set; }
    }
}
