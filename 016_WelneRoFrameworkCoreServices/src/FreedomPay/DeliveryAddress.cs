/*
 * JSON shape of a delivery address, keyed in camelCase rather than the lowercase keys of the
 * payment classes. Id and IsDefault are non-nullable, so when they are missing from the JSON they
 * stay 0 and false.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    public class DeliveryAddress
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("building")]
        public string Building { get; set; }

        [JsonProperty("streetAddress")]
        public string StreetAddress { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty("specialInstructions")]
        public string SpecialInstructions { get; set; }

        [JsonProperty("isDefault")]
        public bool IsDefault { get; set; }
    }
}
