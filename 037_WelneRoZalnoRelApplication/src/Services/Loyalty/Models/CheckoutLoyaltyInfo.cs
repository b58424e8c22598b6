using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty.Models
{
    /// <summary>
    /// Contains loyalty specified info for cart: points, rewards, offers
    /// </summary>
    public class CheckoutLoyaltyInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CheckoutLoyaltyInfo"/> class.
        /// </summary>
        /// <param name="offers">List of offers <see cref="CheckoutOfferInfo"/>.</param>
        /// <param name="rewards">List of rewards <see cref="CheckoutRewardInfo"/></param>
        public CheckoutLoyaltyInfo(
            IList<CheckoutOfferInfo> offers,
            IList<CheckoutRewardInfo> rewards)
        {
            Offers = offers;
            Rewards = rewards;
        }

        /// <summary>
        /// Gets the offers info
        /// </summary>
        public IList<CheckoutOfferInfo> Offers { get; }

        /// <summary>
        /// Gets the rewards info
        /// </summary>
        public IList<CheckoutRewardInfo> Rewards { get; }
    }

    /// <summary>
    /// Contains information about offers
    /// </summary>
    public class CheckoutOfferInfo
    {
        /// <summary>
        /// Values are stored as given with no validation; quantities are doubles, so counts may
        /// arrive fractional from the server.
        /// </summary>
        public CheckoutOfferInfo(
            string id,
            string name,
            string termsAndConditions,
            double value,
            bool isApplied,
            double quantityAvailable,
            double quantityApplied,
            string image,
            DateTime? expirationDate,
            string displayEndDate)
        {
            Id = id;
            Name = name;
            TermsAndConditions = termsAndConditions;
            Value = value;
            IsApplied = isApplied;
            QuantityAvailable = quantityAvailable;
            QuantityApplied = quantityApplied;
            Image = image;
            ExpirationDate = expirationDate;
            DisplayEndDate = displayEndDate;
        }

        // Required blank constructor for data binding
        public CheckoutOfferInfo()
        {
        }

        public string Id { get; }
        
        public string Name { get; }
        
        public string TermsAndConditions { get; }
        
        public double Value { get; }

        public bool IsApplied { get; }

        public double QuantityAvailable { get; }

        public double QuantityApplied { get; }

        public string Image { get; }

        public DateTime? ExpirationDate { get; }

        public string DisplayEndDate { get; }
    }

    /// <summary>
    /// Returns information about loyalty rewards
    /// Loyalty rewards it's not an offers 
    /// </summary>
    public class CheckoutRewardInfo
    {
        /// <summary>
        /// Rewards are unlocked with points, unlike offers; PointsToUnlock is the points cost and
        /// is stored as given.
        /// </summary>
        public CheckoutRewardInfo(
            string id, 
            string name, 
            string description,
            long pointsToUnlock, 
            string image,
            bool isApplied)
        {
            Id = id;
            Name = name;
            Description = description;
            PointsToUnlock = pointsToUnlock;
            Image = image;
            IsApplied = isApplied;
        }

        // Required blank constructor for data binding
        public CheckoutRewardInfo()
        {
        }

        public string Id { get; }
        
        public string Name { get; }
        
        public string Description { get; }
        
        public long PointsToUnlock { get; }

        public string Image { get; }

        public bool IsApplied { get; }
    }

    /// <summary>
    /// Contains a single loyalty event for the history
    /// </summary>
    public class LoyaltyEvent
    {
        public LoyaltyEvent(
            DateTime date,
            string description,
            string eventTitle,
            LoyaltyEventType eventType,
            string eventValue)
        {
            Date = date;
            Description = description;
            EventTitle = eventTitle;
            EventType = eventType;
            EventValue = eventValue;
        }

        public DateTime Date { get; }

        public string Description { get; }

        public string EventTitle { get; }

        public LoyaltyEventType EventType { get; }

        public string EventValue { get; }
    }

    /// <summary>
    /// Contains information about loyalty transaction history of the current account.
    /// </summary>
    public class LoyaltyHistory
    {
        public LoyaltyHistory(IEnumerable<LoyaltyEvent> loyaltyEvents)
        {
            // Copied into a list so later changes to the source sequence do not affect the
            // history; a null input leaves LoyaltyEvents null, not empty.
            LoyaltyEvents = loyaltyEvents?.ToList();
        }

        public IReadOnlyCollection<LoyaltyEvent> LoyaltyEvents { get; }
    }
}
