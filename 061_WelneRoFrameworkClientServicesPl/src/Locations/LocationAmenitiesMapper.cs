/*
 * Converts location amenity flags and limits between the platform ILocationAmenities shape and the
 * framework LocationAmenities. Null input becomes null in the framework direction only.
 */
using System.Linq;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class LocationAmenitiesMapper
    {
        public static LocationAmenities? ToFramework(this ILocationAmenities? locationAmenities)
        {
            // The constructor arguments are positional and mostly booleans. Their order must match
            // the LocationAmenities constructor exactly, because swapping two flags still compiles
            // and silently exchanges their values.
            return locationAmenities != null
                ? new LocationAmenities(locationAmenities.AdvanceOnly,
                                               locationAmenities.AdvanceOrderDays,
                                               locationAmenities.SupportsCoupons,
                                               locationAmenities.SupportsLoyalty,
                                               locationAmenities.SupportedCardTypes?.ToList(),
                                               locationAmenities.SupportsSpecialInstructions,
                                               locationAmenities.SpecialInstructionsMaxLength,
                                               locationAmenities.SupportsGuestOrdering,
                                               locationAmenities.RequiresPhoneNumber,
                                               locationAmenities.SupportsOnlineOrdering,
                                               locationAmenities.SupportsSplitPayments,
                                               locationAmenities.IsAvailable,
                                               locationAmenities.SupportsGroupOrders,
                                               locationAmenities.SupportsBasketTransfers,
                                               locationAmenities.AcceptsOrdersUntilClosing,
                                               locationAmenities.AcceptsOrdersBeforeOpening)
                : null;
        }

        /// <summary>
        /// No null check is made here. SupportedCardTypes is assigned by reference rather than
        /// copied into a new list as in ToFramework, and every other member is copied unchanged by
        /// name, so order does not matter in this direction.
        /// </summary>
        public static TLocationAmenities ToPlatform<TLocationAmenities>(this ILocationAmenities locationAmenities)
            where TLocationAmenities : ILocationAmenities, new()
        {
            return new TLocationAmenities
            {
                AdvanceOnly = locationAmenities.AdvanceOnly,
                AdvanceOrderDays = locationAmenities.AdvanceOrderDays,
                SupportsCoupons = locationAmenities.SupportsCoupons,
                SupportsLoyalty = locationAmenities.SupportsLoyalty,
                SupportedCardTypes = locationAmenities.SupportedCardTypes,
                SupportsSpecialInstructions = locationAmenities.SupportsSpecialInstructions,
                SpecialInstructionsMaxLength = locationAmenities.SpecialInstructionsMaxLength,
                SupportsGuestOrdering = locationAmenities.SupportsGuestOrdering,
                RequiresPhoneNumber = locationAmenities.RequiresPhoneNumber,
                SupportsOnlineOrdering = locationAmenities.SupportsOnlineOrdering,
                SupportsSplitPayments = locationAmenities.SupportsSplitPayments,
                IsAvailable = locationAmenities.IsAvailable,
                SupportsGroupOrders = locationAmenities.SupportsGroupOrders,
                SupportsBasketTransfers = locationAmenities.SupportsBasketTransfers,
                AcceptsOrdersUntilClosing = locationAmenities.AcceptsOrdersUntilClosing,
                AcceptsOrdersBeforeOpening = locationAmenities.AcceptsOrdersBeforeOpening
            };
        }
    }
}
