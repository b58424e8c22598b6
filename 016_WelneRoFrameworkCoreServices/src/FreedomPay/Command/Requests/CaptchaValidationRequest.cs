/*
 * Carries a captcha token with its action and channel, serialized to JSON under the lowercase keys
 * token, action and channel.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.Command.Requests
{
    public class CaptchaValidationRequest
    {
        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("channel")]
        public string Channel { get; set; }
    }
}
