/*
 * JSON shape of an error response: a code, a message and two string-to-string maps, which
 * Newtonsoft binds to the lowercase names code, message, errors and data.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Application.ErrorResponseHandlers
{
    [System.Serializable]
    public class ResponseError
    {
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string ErrorMessage { get; set; }

        [JsonProperty(PropertyName = "errors")]
        public IDictionary<string, string> Errors { get; set; }

        [JsonProperty(PropertyName = "data")]
        public IDictionary<string, string> Data { get; set; }
    }
}
