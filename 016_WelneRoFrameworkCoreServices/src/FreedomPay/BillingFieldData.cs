/*
 * One name and value pair for billing fields; Newtonsoft.Json requires both keys present and
 * non-null.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    [Serializable]
    public class BillingFieldData
    {
        [JsonProperty("name", Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty("value", Required = Required.Always)]
        public string Value { get; set; }
    }
}
