using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    /// <summary>
    /// A free-form key and value pair attached to an order and sent to the provider as it stands.
    /// </summary>
    [Serializable]
    public class OrderCustomData
    {
        /// <summary>
        /// The name of the CustomData.
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        /// The value of the CustomData.
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }
    }
}
