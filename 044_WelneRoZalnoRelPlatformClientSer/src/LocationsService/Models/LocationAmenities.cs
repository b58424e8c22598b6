namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Capabilities of one location as reported by the location service. Every flag and count is a
    /// non-nullable value type, so a field missing from the JSON reads as false or 0 and cannot be
    /// told apart from an explicit false or 0.
    /// </summary>
    public class LocationAmenities
    {
        /// <summary> Initializes a new instance of the LocationAmenities class. </summary>
        public LocationAmenities() {}
    
        /// <summary> Initializes a new instance of the LocationAmenities class. </summary>
        public LocationAmenities(bool advanceOnly = default(bool), int advanceOrderDays = default(int), bool supportsCoupons = default(bool), bool supportsLoyalty = default(bool), IList<string> supportedCardTypes = default(IList<string>), bool supportsSpecialInstructions = default(bool), int specialInstructionsMaxLength = default(int), bool supportsQuestOrdering = default(bool), bool requiresPhoneNumber = default(bool), bool supportsOnlineOrdering = default(bool), bool supportsSplitPayments = default(bool), bool isAvailable = default(bool), bool supportsGroupOrders = default(bool), bool supportsBasketTransfers = default(bool), bool supportsDriveThru = default(bool), bool acceptsOrdersUntilClosing = default(bool), bool acceptsOrdersBeforeOpening = default(bool))
        {
            // Every argument defaults to false, 0 or null, so calling this with no arguments gives
            // the same state as the parameterless constructor. SupportedCardTypes stays null
            // unless a list is passed; it is not replaced with an empty list.
            AdvanceOnly = advanceOnly;
            AdvanceOrderDays = advanceOrderDays;
            SupportsCoupons = supportsCoupons;
            SupportsLoyalty = supportsLoyalty;
            SupportedCardTypes = supportedCardTypes;
            SupportsSpecialInstructions = supportsSpecialInstructions;
            // A SpecialInstructionsMaxLength of 0 may simply be the default rather than a real
            // limit. Read it together with SupportsSpecialInstructions.
            SpecialInstructionsMaxLength = specialInstructionsMaxLength;
            SupportsQuestOrdering = supportsQuestOrdering;
            RequiresPhoneNumber = requiresPhoneNumber;
            SupportsOnlineOrdering = supportsOnlineOrdering;
            SupportsSplitPayments = supportsSplitPayments;
            IsAvailable = isAvailable;
            SupportsGroupOrders = supportsGroupOrders;
            SupportsBasketTransfers = supportsBasketTransfers;
            SupportsDriveThru = supportsDriveThru;
            AcceptsOrdersUntilClosing = acceptsOrdersUntilClosing;
            AcceptsOrdersBeforeOpening = acceptsOrdersBeforeOpening;
        }
        
        /// <summary> Gets or sets the advanceOnly. </summary>
        [JsonProperty(PropertyName = "advanceOnly")]
        public bool AdvanceOnly { get; set; }
    
        /// <summary> Gets or sets the advanceOrderDays. </summary>
        [JsonProperty(PropertyName = "advanceOrderDays")]
        public int AdvanceOrderDays { get; set; }
    
        /// <summary> Gets or sets the supportsCoupons. </summary>
        [JsonProperty(PropertyName = "supportsCoupons")]
        public bool SupportsCoupons { get; set; }
    
        /// <summary> Gets or sets the supportsLoyalty. </summary>
        [JsonProperty(PropertyName = "supportsLoyalty")]
        public bool SupportsLoyalty { get; set; }
    
        /// <summary> Gets or sets the supportedCardTypes. </summary>
        [JsonProperty(PropertyName = "supportedCardTypes")]
        public IList<string> SupportedCardTypes { get; set; }
    
        /// <summary> Gets or sets the supportsSpecialInstructions. </summary>
        [JsonProperty(PropertyName = "supportsSpecialInstructions")]
        public bool SupportsSpecialInstructions { get; set; }
    
        /// <summary> Gets or sets the specialInstructionsMaxLength. </summary>
        [JsonProperty(PropertyName = "specialInstructionsMaxLength")]
        public int SpecialInstructionsMaxLength { get; set; }
    
        /// <summary> Gets or sets the supportsQuestOrdering. </summary>
        [JsonProperty(PropertyName = "supportsQuestOrdering")]
        public bool SupportsQuestOrdering { get; set; }
    
        /// <summary> Gets or sets the requiresPhoneNumber. </summary>
        [JsonProperty(PropertyName = "requiresPhoneNumber")]
        public bool RequiresPhoneNumber { get; set; }
    
        /// <summary> Gets or sets the supportsOnlineOrdering. </summary>
        [JsonProperty(PropertyName = "supportsOnlineOrdering")]
        public bool SupportsOnlineOrdering { get; set; }
    
        /// <summary> Gets or sets the supportsSplitPayments. </summary>
        [JsonProperty(PropertyName = "supportsSplitPayments")]
        public bool SupportsSplitPayments { get; set; }
    
        /// <summary> Gets or sets the isAvailable. </summary>
        [JsonProperty(PropertyName = "isAvailable")]
        public bool IsAvailable { get; set; }
    
        /// <summary> Gets or sets the supportsGroupOrders. </summary>
        [JsonProperty(PropertyName = "supportsGroupOrders")]
        public bool SupportsGroupOrders { get; set; }
    
        /// <summary> Gets or sets the supportsBasketTransfers. </summary>
        [JsonProperty(PropertyName = "supportsBasketTransfers")]
        public bool SupportsBasketTransfers { get; set; }
    
        /// <summary> Gets or sets the supportsDriveThru. </summary>
        [JsonProperty(PropertyName = "supportsDriveThru")]
        public bool SupportsDriveThru { get; set; }
    
        /// <summary> Gets or sets the acceptsOrdersUntilClosing. </summary>
        [JsonProperty(PropertyName = "acceptsOrdersUntilClosing")]
        public bool AcceptsOrdersUntilClosing { get; set; }
    
        /// <summary> Gets or sets the acceptsOrdersBeforeOpening. </summary>
        [JsonProperty(PropertyName = "acceptsOrdersBeforeOpening")]
        public bool AcceptsOrdersBeforeOpening { get; set; }
    }
}
