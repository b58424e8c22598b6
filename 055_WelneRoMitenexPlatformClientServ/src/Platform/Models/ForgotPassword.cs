using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Asks for a password reset email.
    /// </summary>
    public class ForgotPassword
    {
        /// <summary>
        /// Initializes a new instance of the ForgotPassword class.
        /// </summary>
        public ForgotPassword()
        {
        }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
    }
}
