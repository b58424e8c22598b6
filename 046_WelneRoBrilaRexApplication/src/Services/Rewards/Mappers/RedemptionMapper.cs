/*
 * Maps a platform redemption DTO to the domain Redemption, copying fields one-to-one and dropping
 * the Redemption prefix from the names.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;
using DomainEnumeration= WelneRo.Framework.Domain.Base.Enumeration;
using DTO = WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.Rewards.Mappers
{
    public static class RedemptionMapper
    {
        public static Redemption? ToDomain(this DTO.Redemption redemption)
        {
            // A null DTO maps to null. The status text is resolved by matching it against
            // RedemptionStatus display names, so the DTO must carry a display name rather than
            // some other code. All other values are copied unchanged.
            return redemption == null
                ? null
                : new Redemption
                {
                    Id = redemption.RedemptionId,
                    Status = DomainEnumeration.FromDisplayName<RedemptionStatus>(redemption.RedemptionStatus),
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
