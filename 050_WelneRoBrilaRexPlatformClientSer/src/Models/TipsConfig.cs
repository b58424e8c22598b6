using Newtonsoft.Json;
using System.Collections.Generic;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Tip choices offered for an order; Type tells how the values are read (see TipsType).
    /// </summary>
    public class TipsConfig : ITipsConfig
    {
        /// <summary>
        /// Initializes a new instance of the TipsConfig class.
        /// </summary>
        public TipsConfig()
        {
        }

        [JsonProperty(PropertyName = "values")]
        public IList<double> Values { get; set; }

        [JsonProperty(PropertyName = "defaultValue")]
        public double DefaultValue { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
    }
}
