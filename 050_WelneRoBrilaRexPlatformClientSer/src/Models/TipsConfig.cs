using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Tip choices offered for an order and how they are to be read.
    /// </summary>
    public class TipsConfig
    {
        /// <summary>
        /// Initializes a new instance of the TipsConfig class.
        /// </summary>
        public TipsConfig()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TipsConfig class.
        /// </summary>
        public TipsConfig(IList<double> values = default(IList<double>), double defaultValue = default(double), TipsType type = TipsType.Dollars)
        {
            // Values may be null when not supplied; nothing here checks that DefaultValue is one
            // of them.
            Values = values;
            DefaultValue = defaultValue;
            // Falls back to Dollars when no type is passed to this constructor.
            Type = type;
        }

        [JsonProperty(PropertyName = "values")]
        public IList<double> Values { get; set; }

        [JsonProperty(PropertyName = "defaultValue")]
        public double DefaultValue { get; set; }

        [JsonProperty(PropertyName = "type")]
        public TipsType Type { get; set; }
    }
}
