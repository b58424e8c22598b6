/*
 * Describes one input field that a billing scheme asks for, as read from JSON: its name, input
 * type, label, length limits and whether it must be filled.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    [System.Serializable]
    public class BillingFieldInput
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        /// <summary>
        /// The length properties are plain ints, so a missing key leaves zero.
        /// </summary>
        [JsonProperty(PropertyName = "minlength")]
        public int MinLength { get; set; }

        [JsonProperty(PropertyName = "maxlength")]
        public int MaxLength { get; set; }

        [JsonProperty(PropertyName = "isMandatory")]
        public bool IsMandatory { get; set; }
    }
}
