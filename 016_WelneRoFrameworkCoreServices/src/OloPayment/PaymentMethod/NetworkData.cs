/*
 * Receives card network details from a gateway reply, nested under networkData in FreewayResponse.
 * Newtonsoft.Json binds each camelCase key through JsonProperty. Network is the only field typed
 * as string. Every other field is typed object, so it holds a primitive value, JObject, JArray or
 * null depending on the incoming JSON.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class NetworkData
    {
        /// <summary>
        /// The only field with a fixed type: a JSON string binds directly, and a missing key leaves
        /// null.
        /// </summary>
        [JsonProperty("network")]
        public string Network { get; set; }
        /// <summary>
        /// From here on every field is typed object, so the reply may carry numbers, strings or
        /// nested objects here without failing deserialization; readers must check the runtime type
        /// before use.
        /// </summary>
        [JsonProperty("stan")]
        public object Stan { get; set; }
        [JsonProperty("aci")]
        public object Aci { get; set; }
        [JsonProperty("tdcc")]
        public object Tdcc { get; set; }
        [JsonProperty("pcode")]
        public object Pcode { get; set; }
        [JsonProperty("vcode")]
        public object Vcode { get; set; }
        [JsonProperty("downgradeCode")]
        public object DowngradeCode { get; set; }
        [JsonProperty("cvcError")]
        public object CvcError { get; set; }
        [JsonProperty("dataError")]
        public object DataError { get; set; }
        [JsonProperty("authSource")]
        public object AuthSource { get; set; }
        [JsonProperty("responseCode")]
        public object ResponseCode { get; set; }
        [JsonProperty("productId")]
        public object ProductId { get; set; }
        [JsonProperty("programId")]
        public object ProgramId { get; set; }
        [JsonProperty("merchantAdvice")]
        public object MerchantAdvice { get; set; }
        [JsonProperty("serviceOption")]
        public object ServiceOption { get; set; }
        [JsonProperty("fleetPrompts")]
        public object FleetPrompts { get; set; }
        [JsonProperty("customData")]
        public object CustomData { get; set; }
        [JsonProperty("mac")]
        public object Mac { get; set; }
        [JsonProperty("posSeqNum")]
        public object PosSeqNum { get; set; }
        [JsonProperty("macKey")]
        public object MacKey { get; set; }
        [JsonProperty("pinKey")]
        public object PinKey { get; set; }
        [JsonProperty("fieldKey")]
        public object FieldKey { get; set; }
        [JsonProperty("transDate")]
        public object TransDate { get; set; }
        [JsonProperty("transTime")]
        public object TransTime { get; set; }
        [JsonProperty("hostControlData")]
        public object HostControlData { get; set; }
    }
}
