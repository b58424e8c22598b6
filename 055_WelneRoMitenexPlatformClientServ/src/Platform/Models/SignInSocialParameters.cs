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
    }
}
