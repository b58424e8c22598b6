/*
 * One chosen option on an ordered product, read from JSON as a name and an integer quantity.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    [Serializable]
    public class OrderStatusProductChoice
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("quantity")]
        public int Quantity { get; set; }
    }
}
