using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// The device a user signs in from, with its push notification tokens.
    /// </summary>
    public class DeviceInformation
    {
        /// <summary>
        /// Initializes a new instance of the DeviceInformation class.
        /// </summary>
        public DeviceInformation()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DeviceInformation class.
        /// </summary>
        public DeviceInformation(string deviceId = default(string), string googleNotificationToken = default(string), string appleNotificationToken = default(string))
        {
            DeviceId = deviceId;
            GoogleNotificationToken = googleNotificationToken;
            AppleNotificationToken = appleNotificationToken;
        }

        [JsonProperty(PropertyName = "deviceId")]
        public string DeviceId { get; set; }

        [JsonProperty(PropertyName = "googleNotificationToken")]
        public string GoogleNotificationToken { get; set; }

        [JsonProperty(PropertyName = "appleNotificationToken")]
        public string AppleNotificationToken { get; set; }
    }
}
