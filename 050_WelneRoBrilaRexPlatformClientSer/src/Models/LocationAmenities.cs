using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>The amenities of the location.</summary>
    public class LocationAmenities : WelneRo.Framework.Client.Services.Platform.Locations.ILocationAmenities
    {
        /// <summary>Initializes a new instance of the LocationAmenities class.</summary>
        public LocationAmenities() { }

        /// <summary>Initializes a new instance of the LocationAmenities class.</summary>
        /// <param name="advanceOnly">Advance only ordering.</param>
        /// <param name="advanceOrderDays">Advance order days.</param>
        /// <param name="supportsCoupons">Supports coupons.</param>
        /// <param name="supportsLoyalty">Supports loyalty.</param>
        /// <param name="supportedCardTypes">Supported card types.</param>
        /// <param name="supportsSpecialInstructions">Supports special instructions.</param>
        /// <param name="specialInstructionsMaxLength">
        /// Special instructions max length
        /// </param>
        /// <param name="supportsGuestOrdering">Supports guest ordering.</param>
        /// <param name="requiresPhoneNumber">Requires phone number.</param>
        /// <param name="supportsOnlineOrdering">Supports online ordering.</param>
        /// <param name="supportsSplitPayments">Supports split payments.</param>
        /// <param name="isAvailable">Location is available.</param>
        /// <param name="supportsGroupOrders">Supports group orders.</param>
        /// <param name="supportsBasketTransfers">Support basket transfers.</param>
        /// <param name="acceptsOrdersUntilClosing">
        /// Accepts orders till closing.
        /// </param>
        /// <param name="acceptsOrdersBeforeOpening">
        /// Accepts orders before opening.
        /// </param>
        public LocationAmenities(bool advanceOnly = default(bool), int advanceOrderDays = default(int), bool supportsCoupons = default(bool), bool supportsLoyalty = default(bool), System.Collections.Generic.IList<string> supportedCardTypes = default(System.Collections.Generic.IList<string>), bool supportsSpecialInstructions = default(bool), int specialInstructionsMaxLength = default(int), bool supportsGuestOrdering = default(bool), bool requiresPhoneNumber = default(bool), bool supportsOnlineOrdering = default(bool), bool supportsSplitPayments = default(bool), bool isAvailable = default(bool), bool supportsGroupOrders = default(bool), bool supportsBasketTransfers = default(bool), bool acceptsOrdersUntilClosing = default(bool), bool acceptsOrdersBeforeOpening = default(bool))
        {
            AdvanceOnly = advanceOnly;
            AdvanceOrderDays = advanceOrderDays;
            SupportsCoupons = supportsCoupons;
            SupportsLoyalty = supportsLoyalty;
            SupportedCardTypes = supportedCardTypes;
            SupportsSpecialInstructions = supportsSpecialInstructions;
            SpecialInstructionsMaxLength = specialInstructionsMaxLength;
            SupportsGuestOrdering = supportsGuestOrdering;
            RequiresPhoneNumber = requiresPhoneNumber;
            SupportsOnlineOrdering = supportsOnlineOrdering;
            SupportsSplitPayments = supportsSplitPayments;
            IsAvailable = isAvailable;
            SupportsGroupOrders = supportsGroupOrders;
            SupportsBasketTransfers = supportsBasketTransfers;
            AcceptsOrdersUntilClosing = acceptsOrdersUntilClosing;
            AcceptsOrdersBeforeOpening = acceptsOrdersBeforeOpening;
        }

        /// <summary>Advance only ordering.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "advanceOnly")]
        public bool AdvanceOnly { get; set; }

        /// <summary>Advance order days.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "advanceOrderDays")]
        public int AdvanceOrderDays { get; set; }

        /// <summary>Supports coupons.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsCoupons")]
        public bool SupportsCoupons { get; set; }

        /// <summary>Supports loyalty.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsLoyalty")]
        public bool SupportsLoyalty { get; set; }

        /// <summary>Supported card types.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportedCardTypes")]
        public System.Collections.Generic.IList<string> SupportedCardTypes { get; set; }

        /// <summary>Supports special instructions.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsSpecialInstructions")]
        public bool SupportsSpecialInstructions { get; set; }

        /// <summary>Special instructions max length</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "specialInstructionsMaxLength")]
        public int SpecialInstructionsMaxLength { get; set; }

        /// <summary>Supports guest ordering.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsGuestOrdering")]
        public bool SupportsGuestOrdering { get; set; }

        /// <summary>Requires phone number.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "requiresPhoneNumber")]
        public bool RequiresPhoneNumber { get; set; }

        /// <summary>Supports online ordering.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsOnlineOrdering")]
        public bool SupportsOnlineOrdering { get; set; }

        /// <summary>Supports split payments.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsSplitPayments")]
        public bool SupportsSplitPayments { get; set; }

        /// <summary>Location is available.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "isAvailable")]
        public bool IsAvailable { get; set; }

        /// <summary>Supports group orders.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsGroupOrders")]
        public bool SupportsGroupOrders { get; set; }

        /// <summary>Support basket transfers.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "supportsBasketTransfers")]
        public bool SupportsBasketTransfers { get; set; }

        /// <summary>Accepts orders till closing.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "acceptsOrdersUntilClosing")]
        public bool AcceptsOrdersUntilClosing { get; set; }

        /// <summary>Accepts orders before opening.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "acceptsOrdersBeforeOpening")]
        public bool AcceptsOrdersBeforeOpening { get; set; }
    }
}
