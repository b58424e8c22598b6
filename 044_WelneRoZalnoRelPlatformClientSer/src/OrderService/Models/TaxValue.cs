using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// One labelled tax amount on an order.
    /// </summary>
    public class TaxValue
    {
        /// <summary>
        /// Initializes a new instance of the TaxValue class.
        /// </summary>
        public TaxValue()
        {
        }

        /// <summary>
        /// Initializes a new instance of the TaxValue class.
        /// </summary>
        public TaxValue(string label = default(string), double tax = default(double))
        {
            // Both fields are optional; an omitted tax is sent as 0.
            Label = label;
            Tax = tax;
        }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        [JsonProperty(PropertyName = "tax")]
        public double Tax { get; set; }
    }
}
