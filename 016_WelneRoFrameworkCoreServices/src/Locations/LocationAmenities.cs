/*
 * An immutable summary of a store's online ordering options, set once through the constructor.
 * None of the values is validated, so negative day counts or lengths and any combination of flags
 * are stored as given.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// What a store supports for online ordering.
    /// </summary>
    public class LocationAmenities
    {
        /// <summary>
        /// Arguments map by position, one to one, to the properties of the same name. Most share
        /// the bool type, so a swapped pair still compiles and silently lands in the wrong
        /// properties.
        /// </summary>
        public LocationAmenities(
            bool advanceOnly,
            int advanceOrderDays,
            bool supportsCoupons,
            bool supportsLoyalty,
            IList<string> supportedCardTypes,
            bool supportsSpecialInstructions,
            int specialInstructionsMaxLength,
            bool supportsGuestOrdering,
            bool requiresPhoneNumber,
            bool supportsOnlineOrdering,
            bool supportsSplitPayments,
            bool isAvailable,
            bool supportsGroupOrders,
            bool supportsBasketTransfers,
            bool acceptsOrdersUntilClosing,
            bool acceptsOrdersBeforeOpening)
        {
            AdvanceOnly = advanceOnly;
            AdvanceOrderDays = advanceOrderDays;
            SupportsCoupons = supportsCoupons;
            SupportsLoyalty = supportsLoyalty;
            // A null card type list becomes an empty list, while a non-null list is stored by
            // reference, not copied.
            SupportedCardTypes = supportedCardTypes ?? new List<string>();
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

        public bool AdvanceOnly { get; private set; }
        public int AdvanceOrderDays { get; private set; }
        public bool SupportsCoupons { get; private set; }
        public bool SupportsLoyalty { get; private set; }
        /// <summary>
        /// This is the only member whose content can change after construction. The list is exposed
        /// as IList, so any holder, including the caller that passed it in, can add or remove types
        /// and every holder sees the change.
        /// </summary>
        public IList<string> SupportedCardTypes { get; private set; }
        public bool SupportsSpecialInstructions { get; private set; }
        public int SpecialInstructionsMaxLength { get; private set; }
        public bool SupportsGuestOrdering { get; private set; }
        public bool RequiresPhoneNumber { get; private set; }
        public bool SupportsOnlineOrdering { get; private set; }
        public bool SupportsSplitPayments { get; private set; }
        public bool IsAvailable { get; private set; }
        public bool SupportsGroupOrders { get; private set; }
        public bool SupportsBasketTransfers { get; private set; }
        public bool AcceptsOrdersUntilClosing { get; private set; }
        public bool AcceptsOrdersBeforeOpening { get; private set; }
    }
}
