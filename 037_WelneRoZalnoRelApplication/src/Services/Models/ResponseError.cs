using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Services.Models
{
    /// <summary>
    /// Class represents response api error
    /// </summary>
    [Serializable]
    public class ResponseError
    {
        /// <summary>
        /// Code
        /// </summary>
        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Message
        /// </summary>
        [JsonProperty(PropertyName = "message")]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Error message number
        /// </summary>
        [JsonProperty(PropertyName = "num")]
        public int ErrorNumber { get; set; }

        /// <summary>
        /// List of errors, key - param name, value - error
        /// </summary>
        [JsonProperty(PropertyName = "errors")]
        public IDictionary<string, string> Errors { get; set; }

        /// <summary>
        /// This used for additional data to handle error.
        /// </summary>
        [JsonProperty(PropertyName = "data")]
        public IDictionary<string, string> Data { get; set; }
    }
}
