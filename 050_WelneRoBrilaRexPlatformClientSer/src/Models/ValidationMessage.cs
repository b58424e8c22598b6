using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A code and readable text describing a problem the service found with an order.
    /// </summary>
    public class ValidationMessage : WelneRo.Framework.Client.Services.Platform.Ordering.Models.IValidationMessage
    {
        /// <summary>
        /// Initializes a new instance of the ValidationMessage class.
        /// </summary>
        public ValidationMessage()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ValidationMessage class.
        /// </summary>
        public ValidationMessage(string code = default(string), string message = default(string))
        {
            // Both parts are optional and stay null when not given.
            Code = code;
            Message = message;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
