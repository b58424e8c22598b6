/*
 * A discount read from JSON as a double amount with its description text.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    public class Discount
    {
        [JsonProperty("amount")]
        public double Amount { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }
    }
}
