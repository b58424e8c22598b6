using Newtonsoft.Json;
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models
{
    /// <summary>
    /// Whether upsell suggestions are shown for an order, whether one was taken, and the groups to
    /// offer.
    /// </summary>
    public class UpsellInfo
    {
        /// <summary>
        /// Initializes a new instance of the UpsellInfo class.
        /// </summary>
        public UpsellInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UpsellInfo class.
        /// </summary>
        public UpsellInfo(bool isUpsellEnabled = default(bool), bool wasUpsold = default(bool), IList<UpsellGroup> upsellGroups = default(IList<UpsellGroup>))
        {
            IsUpsellEnabled = isUpsellEnabled;
            // Independent of IsUpsellEnabled; nothing here keeps the two consistent.
            WasUpsold = wasUpsold;
            // Null when not supplied.
            UpsellGroups = upsellGroups;
        }

        [JsonProperty(PropertyName = "isUpsellEnabled")]
        public bool IsUpsellEnabled { get; set; }

        [JsonProperty(PropertyName = "wasUpsold")]
        public bool WasUpsold { get; set; }

        [JsonProperty(PropertyName = "upsellGroups")]
        public IList<UpsellGroup> UpsellGroups { get; set; }
    }
}
