using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty.Models
{
    /// <summary>
    /// Contains information about loyalty points.
    /// </summary>
    public class LoyaltyInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoyaltyInfo"/> class.
        /// </summary>
        /// <param name="loyaltyPoints">The loyalty points.</param>
        /// <param name="goldLevelMinPoints">The minimum points for the gold level.</param>
        /// <param name="membershipLevelId">The id of the membership level.</param>
        /// <param name="offers">List of offers <see cref="OfferInfo"/>.</param>
        /// <param name="rewards">List of rewards <see cref="RewardInfo"/></param>
        /// <param name="yearlyEarnedPoints">points earned during the last year</param>
        /// <param name="membershipRetentionThreshold">the min points to mantain the actual level</param>
        public LoyaltyInfo(
            double loyaltyPoints,
            int goldLevelMinPoints,
            LoyaltyPointsMembershipType membershipLevelId,
            IList<OfferInfo> offers,
            IList<RewardInfo> rewards,
            int yearlyEarnedPoints,
            int membershipRetentionThreshold)
        {
            LoyaltyPoints = loyaltyPoints;
            GoldLevelMinPoints = goldLevelMinPoints;
            YearlyEarnedPoints = yearlyEarnedPoints;
            MembershipRetentionThreshold = membershipRetentionThreshold;
            MembershipLevelId = membershipLevelId;
            Offers = offers;
            Rewards = rewards;
        }

        /// <summary>
        /// Gets the loyalty points.
        /// </summary>
        public double LoyaltyPoints { get; private set; }

        /// <summary>
        /// Gets the minimum points for the gold level.
        /// </summary>
        public int GoldLevelMinPoints { get; private set; }
        
        /// <summary>
        /// Gets the earned points for the latest year.
        /// </summary>
        public int YearlyEarnedPoints { get; private set; }
        
        /// <summary>
        /// Gets the points needed to keep this level in the next year
        /// </summary>
        public int MembershipRetentionThreshold { get; private set; }

        /// <summary>
        /// Gets the id of the membership level.
        /// </summary>
        public LoyaltyPointsMembershipType MembershipLevelId { get; private set; }

        /// <summary>
        /// Gets the offers info
        /// </summary>
        public IList<OfferInfo> Offers { get; private set; }

        /// <summary>
        /// Gets the rewards info
        /// </summary>
        public IList<RewardInfo> Rewards { get; private set; }
    }
}
