/*
 * A redemption record: ID, status, tracking code and message, and created, updated and expiring
 * timestamps as non-nullable DateTime. It also carries the redeemed item's nullable ID, name,
 * description and image URL, and a nullable redeemed value.
 */
using System;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public interface IRedemption
    {
        long RedemptionId { get; set; }
        string RedemptionStatus { get; set; }

        string RedemptionTrackingCode { get; set; }
        string RedemptionMessage { get; set; }
        DateTime RedemptionCreatedAt { get; set; }
        DateTime RedemptionUpdatedAt { get; set; }
        DateTime RedemptionExpiringAt { get; set; }
        long? RedeemableId { get; set; }
        string RedeemableName { get; set; }
        string RedeemableDescription { get; set; }
        string RedeemableImageUrl { get; set; }
        double? RedeemedValue { get; set; }
    }
}
