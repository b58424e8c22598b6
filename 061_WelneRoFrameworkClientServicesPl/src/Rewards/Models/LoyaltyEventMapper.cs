/*
 * Copies the five loyalty event fields in two directions: into the core LoyaltyEvent, or into any
 * ILoyaltyEvent implementation the caller names.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class LoyaltyEventMapper
    {
        public static LoyaltyEvent ToFramework(this ILoyaltyEvent loyaltyEvent)
        {
            // ToFramework maps null to null, so the list projection in LoyaltyHistoryMapper passes
            // null entries through instead of throwing.
            if (loyaltyEvent == null)
            {
                return null;
            }

            return new LoyaltyEvent
            {
                Date = loyaltyEvent.Date,
                Description = loyaltyEvent.Description,
                EventTitle = loyaltyEvent.EventTitle,
                EventType = loyaltyEvent.EventType,
                EventValue = loyaltyEvent.EventValue
            };
        }

        public static T ToPlatform<T>(this ILoyaltyEvent loyaltyEvent)
            where T : ILoyaltyEvent, new()
        {
            // ToPlatform has no null guard, so a null event throws a NullReferenceException here.
            return new T
            {
                Date = loyaltyEvent.Date,
                Description = loyaltyEvent.Description,
                EventTitle = loyaltyEvent.EventTitle,
                EventType = loyaltyEvent.EventType,
                EventValue = loyaltyEvent.EventValue
            };
        }
    }
}
