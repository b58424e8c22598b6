/*
 * Plain data for one redemption: its id and status, a tracking code and message, creation, update
 * and expiry times, and the redeemed item's optional id, details and value.
 */
using System;
namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    public class Redemption
    {
        public long Id { get; set; }
        public RedemptionStatus Status { get; set; }
        
        public string TrackingCode { get; set; }
        public string Message { get; set; }

        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
        public DateTime ExpiringAt { get; set; }

        public long? RedeemableId { get; set; }
        public string RedeemableName { get; set; }
        public string RedeemableDescription { get; set; }
        public string RedeemableImageUrl { get; set; }

        public double? RedeemedValue { get; set; }
    }
}
