/*
 * Converts an API redemption into the domain Redemption, or returns null when there is none.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Domain.Base;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class RedemptionMapper
    {
        public static Redemption ToDomain(this IRedemption redemption)
        {
            if (redemption == null) return null;

            // Status is found by display name through Enumeration.FromDisplayName, so the
            // RedemptionStatus text from the service has to match a RedemptionStatus display name.
            // Most other fields drop their Redemption prefix, so RedemptionTrackingCode, for
            // example, becomes TrackingCode.
            return new Redemption
            {
                Id = redemption.RedemptionId,
                Status = Enumeration.FromDisplayName<RedemptionStatus>(redemption.RedemptionStatus),
                TrackingCode = redemption.RedemptionTrackingCode,
                Message = redemption.RedemptionMessage,
                CreatedAt = redemption.RedemptionCreatedAt,
                UpdatedAt = redemption.RedemptionUpdatedAt,
                ExpiringAt = redemption.RedemptionExpiringAt,
                RedeemableId = redemption.RedeemableId,
                RedeemableName = redemption.RedeemableName,
                RedeemableDescription = redemption.RedeemableDescription,
                RedeemableImageUrl = redemption.RedeemableImageUrl,
                RedeemedValue = redemption.RedeemedValue
            };
        }
    }
}
