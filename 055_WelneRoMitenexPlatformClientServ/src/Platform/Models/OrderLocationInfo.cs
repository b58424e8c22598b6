using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace  WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Store reference on an order. Id is numeric here, unlike the string ids used elsewhere, and
    /// is 0 when the JSON omits it.
    /// </summary>
    public class OrderLocationInfo : IOrderLocationInfo
    {
        /// <summary>
        /// Gets or sets id.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }
        /// <summary>
        /// Gets or sets name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets address.
        /// </summary>
        [JsonProperty(PropertyName = "address")]
        public string Address { get; set; }

        public OrderLocationInfo() { }
        
        /// <summary>
        /// Parameters are stored as given. Address is a single string, not a structured address.
        /// </summary>
        public OrderLocationInfo(long id = default(long), string name = default(string), string address = default(string))
        {
            Id = id;
            Name = name;
            Address = address;
        }
    }
}
