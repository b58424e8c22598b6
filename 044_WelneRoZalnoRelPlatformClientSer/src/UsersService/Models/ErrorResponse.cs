/*
 * Models a generic error body with a code, a message, per-key error strings and an untyped data
 * field, and is what ErrorResponseMethod in UsersServiceAPIExtensions returns.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models {
    public class ErrorResponse {
        /// <summary>
        /// Initializes a new instance of the ErrorResponse class.
        /// </summary>
        public ErrorResponse() { }

        /// <summary>
        /// Initializes a new instance of the ErrorResponse class.
        /// </summary>
        public ErrorResponse(string code = default(string), string message = default(string), System.Collections.Generic.IDictionary<string, string> errors = default(System.Collections.Generic.IDictionary<string, string>), object data = default(object)) {
            Code = code;
            Message = message;
            Errors = errors;
            Data = data;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        [JsonProperty(PropertyName = "errors")]
        public System.Collections.Generic.IDictionary<string, string> Errors { get; set; }

        /// <summary>
        /// Typed as object, so Newtonsoft.Json fills it with a JObject or JArray for structured
        /// JSON and with a primitive value otherwise; callers must cast or inspect it.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public object Data { get; set; }
    }
}
