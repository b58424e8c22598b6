/*
 * Holds one custom field as plain settable properties, mapped to lowercase JSON names by the
 * Newtonsoft.Json attributes and marked [Serializable]. It has no logic of its own and does not
 * check Value against ValidationRegex or IsRequired.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    [Serializable]
    public class BasketCustomField
    {
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        [JsonProperty(PropertyName = "isrequired")]
        public bool IsRequired { get; set; }

        [JsonProperty(PropertyName = "validationregex")]
        public string ValidationRegex { get; set; }

        [JsonProperty(PropertyName = "scope")]
        public string Scope { get; set; }
    }
}
