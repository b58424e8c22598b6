/*
 * Serializable order choice made of the handoff mode, the user address and the store.
 */
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Application.Services.Location;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Domain.OrderOptions
{
    [JsonObject]
    public class OrderOptionsModel
    {
        /// <summary>
        /// Written to JSON under the key DeliveryMode through a custom converter, so the key
        /// differs from the property name.
        /// </summary>
        [JsonProperty("DeliveryMode")]
        [JsonConverter(typeof(HandoffModeJsonConverter))]
        public HandoffMode HandoffMode { get; set; }

        public AddressInfo UserAddress { get; set; }

        public StoreShortInfo StoreInfo { get; set; }
    }
}
