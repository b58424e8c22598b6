namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// What a location supports for ordering, payment and instructions. AdvanceOrderDays and
    /// SpecialInstructionsMaxLength are counts that go with the flags next to them.
    /// </summary>
    public interface ILocationAmenities
    {
        bool AdvanceOnly { get; set; }
        int AdvanceOrderDays { get; set; }
        bool SupportsCoupons { get; set; }
        bool SupportsLoyalty { get; set; }
        System.Collections.Generic.IList<string> SupportedCardTypes { get; set; }
        bool SupportsSpecialInstructions { get; set; }
        int SpecialInstructionsMaxLength { get; set; }
        bool SupportsGuestOrdering { get; set; }
        bool RequiresPhoneNumber { get; set; }
        bool SupportsOnlineOrdering { get; set; }
        bool SupportsSplitPayments { get; set; }
        bool IsAvailable { get; set; }
        bool SupportsGroupOrders { get; set; }
        bool SupportsBasketTransfers { get; set; }
        /// <summary>
        /// Indicates that this location is available to new orders from some time before the closing time until the closing time
        /// </summary>
        bool AcceptsOrdersUntilClosing { get; set; }
        /// <summary>
        /// Indicates that this location is available to new orders from some time before the opening time until the opening time
        /// </summary>
        bool AcceptsOrdersBeforeOpening { get; set; }

    }
}
