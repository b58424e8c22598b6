/*
 * One chosen option of an ordered product: its name and how many, both optional in the JSON; a
 * missing quantity becomes 0.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    [Serializable]
    public class OrderStatusProductChoice
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }
    }
}
