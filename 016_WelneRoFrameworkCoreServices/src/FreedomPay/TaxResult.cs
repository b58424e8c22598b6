/*
 * A labelled tax amount, kept as a double and mapped from the JSON keys label and tax.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    [Serializable]
    public class TaxResult
    {
        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("tax")]
        public double Tax { get; set; }
    }
}
