/*
 * One labeled tax amount from the Taxes array of SubmitOrderResponse.
 */
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    [Serializable]
    public class TaxResult
    {
        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        [JsonProperty(PropertyName = "tax")]
        public double Tax { get; set; }
    }
}
