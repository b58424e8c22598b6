using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Request body holding only the email to reset.
    /// </summary>
    public class ForgotPassword {
        /// <summary>
        /// Initializes a new instance of the ForgotPassword class.
        /// </summary>
        public ForgotPassword() { }

        /// <summary>
        /// Initializes a new instance of the ForgotPassword class.
        /// </summary>
        public ForgotPassword(string email) {
            Email = email;
        }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
    }
}
