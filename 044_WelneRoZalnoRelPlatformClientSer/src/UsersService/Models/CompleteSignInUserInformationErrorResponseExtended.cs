/*
 * Models an error body whose data field is typed as CompleteSignInUserInformation, so the caller
 * gets the partial user fields back next to the error code, message and per-key errors, as
 * returned by UserDataMissingErrorResponse in UsersServiceAPIExtensions.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelneRo.ZalnoRel.Platform.Client.Services.UsersService.Models {
    public class CompleteSignInUserInformationErrorResponseExtended {
        /// <summary>
        /// Initializes a new instance of the
        /// CompleteSignInUserInformationErrorResponseExtended class.
        /// </summary>
        public CompleteSignInUserInformationErrorResponseExtended() { }

        /// <summary>
        /// Initializes a new instance of the
        /// CompleteSignInUserInformationErrorResponseExtended class.
        /// </summary>
        public CompleteSignInUserInformationErrorResponseExtended(CompleteSignInUserInformation data = default(CompleteSignInUserInformation), string code = default(string), string message = default(string), System.Collections.Generic.IDictionary<string, string> errors = default(System.Collections.Generic.IDictionary<string, string>))
        {
            Data = data;
            Code = code;
            Message = message;
            Errors = errors;
        }

        /// <summary>
        /// Typed counterpart of ErrorResponse.Data, which is a plain object; here Newtonsoft.Json
        /// maps the data field straight into the model.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public CompleteSignInUserInformation Data { get; set; }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }

        /// <summary>
        /// One string per key, so each key can carry only one message.
        /// </summary>
        [JsonProperty(PropertyName = "errors")]
        public System.Collections.Generic.IDictionary<string, string> Errors { get; set; }
    }
}
