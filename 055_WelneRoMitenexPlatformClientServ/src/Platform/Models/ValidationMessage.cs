using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A message explaining why a cart is not valid.
    /// </summary>
    public class ValidationMessage : IValidationMessage
    {
        /// <summary>
        /// Initializes a new instance of the ValidationMessage class.
        /// </summary>
        public ValidationMessage()
        {
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
