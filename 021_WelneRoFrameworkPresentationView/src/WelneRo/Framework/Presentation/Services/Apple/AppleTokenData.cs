/*
 * Plain data classes mapped to JSON with Newtonsoft attributes for payment tokenization settings,
 * address requirements and a signed payment token. Explicit JsonProperty names fix the camelCase
 * keys.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Presentation.Services.Apple
{
    public class TokenizationSpecificationParameters
    {
        [ JsonProperty("gateway") ]
        public string Gateway { get; set; }
        [ JsonProperty("gatewayMerchantId") ]
        public string GatewayMerchantId{ get; set; }
    }

    public class BillingAddressParameters
    {
        [ JsonProperty("format") ]
        public string Format { get; set; }
        [JsonProperty("phoneNumberRequired")]
        public bool PhoneNumberRequired { get; set; }
    }

    public class ShippingAddressParameter
    {
        [JsonProperty("allowedCountryCodes")]
        public string[] AllowedCountryCodes { get; set; }
        [JsonProperty("phoneNumberRequired")]
        public bool PhoneNumberRequired { get; set; }
    }

    /// <summary>
    /// Has no JsonProperty attributes, so Newtonsoft matches keys by property name, ignoring case
    /// when reading.
    /// </summary>
    public class GooglePaymentResponseToken
    {
        public string  Signature { get; set; }
        public string ProtocolVersion { get; set; }
        /// <summary>
        /// Plain string, not the SignedMessage class below, so its contents are not parsed into
        /// that type here.
        /// </summary>
        public string SignedMessage { get; set; }
    }

    public class SignedMessage
    {
        [JsonProperty("encryptedMessage")]
        public string EncryptedMessage { get; set; }
        [JsonProperty("ephemeralPublicKey")]
        public string EphemeralPublicKey { get; set; }
        [JsonProperty("tag")]
        public string Tag { get; set; }
    }
}
