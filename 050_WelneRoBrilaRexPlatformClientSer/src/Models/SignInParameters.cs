using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Email and password sign-in, with the device signing in.
    /// </summary>
    public class SignInParameters
    {
        /// <summary>
        /// Initializes a new instance of the SignInParameters class.
        /// </summary>
        public SignInParameters()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SignInParameters class.
        /// </summary>
        public SignInParameters(string email = default(string), string password = default(string), DeviceInformation deviceInformation = default(DeviceInformation))
        {
            Email = email;
            Password = password;
            DeviceInformation = deviceInformation;
        }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "deviceInformation")]
        public DeviceInformation DeviceInformation { get; set; }
    }
}
