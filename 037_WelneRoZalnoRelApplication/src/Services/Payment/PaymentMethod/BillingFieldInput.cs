/*
 * Describes one input field that a billing scheme asks for. It covers the field's name, input
 * type, label, length bounds and whether it is mandatory. ToModel turns the name and type strings
 * into domain values through their Convert methods. It copies the label, the bounds and the flag
 * as they are.
 */
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment.PaymentMethod
{
    [Serializable]
    public class BillingFieldInput
    {
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        /// <summary>
        /// Absent length keys leave both bounds at 0.
        /// </summary>
        [JsonProperty(PropertyName = "minlength")]
        public int MinLength { get; set; }

        [JsonProperty(PropertyName = "maxlength")]
        public int MaxLength { get; set; }

        [JsonProperty(PropertyName = "isMandatory")]
        public bool IsMandatory { get; set; }
    }

    public static class BillingFieldInputExtensions
    {
        /// <summary>
        /// BillingScheme.ToModel calls this for every entry of its Fields array.
        /// </summary>
        public static BillingFieldInputModel ToModel(this BillingFieldInput billingFieldInput)
        {
            return new BillingFieldInputModel(
                BillingFieldInputName.Convert(billingFieldInput.Name),
                BillingFieldInputType.Convert(billingFieldInput.Type),
                billingFieldInput.Label,
                billingFieldInput.MinLength,
                billingFieldInput.MaxLength,
                billingFieldInput.IsMandatory);
        }
    }
}
