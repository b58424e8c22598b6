using WelneRo.Framework.Domain.Base;

namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    /// <summary>
    /// Model that represents the status that is expected from the API of a redeemed reward order
    /// </summary>
    public class RedemptionStatus : Enumeration
    {
        /// <summary>
        /// The constructor is public, so instances beyond these five can also be created.
        /// </summary>
        public RedemptionStatus(int id, string name) : base(id, name)
        {
        }

        /// <summary>
        /// Names are lower-cased with the invariant culture, so "Redeemable" becomes "redeemable"
        /// whatever the device locale. Ids 1 to 5 are fixed per instance.
        /// </summary>
        public static RedemptionStatus Unknown { get; } = new RedemptionStatus(1, nameof(Unknown).ToLowerInvariant());
        public static RedemptionStatus Redeemable { get; } = new RedemptionStatus(2, nameof(Redeemable).ToLowerInvariant());
        public static RedemptionStatus Expired { get; } = new RedemptionStatus(3, nameof(Expired).ToLowerInvariant());
        public static RedemptionStatus Honored { get; } = new RedemptionStatus(4, nameof(Honored).ToLowerInvariant());
        public static RedemptionStatus Cancelled { get; } = new RedemptionStatus(5, nameof(Cancelled).ToLowerInvariant());
    }
}
