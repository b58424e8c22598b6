/*
 * Unlockable reward entity with a long id, display text, an image, the points needed to unlock it
 * and a color string. It is excluded from code coverage.
 */
using System.Diagnostics.CodeAnalysis;
namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    [ExcludeFromCodeCoverage]
    public class UnlockableReward : Entity<long>
    {
        /// <summary>
        /// All parameters have defaults, so an empty call yields id 0, zero points and null text
        /// fields.
        /// </summary>
        public UnlockableReward(long id = 0, string name = null, string description = null, string imageUrl = null, long pointsToUnlock = 0, string color = null)
        {
            Id = id;
            Name = name;
            Description = description;
            ImageUrl = imageUrl;
            PointsToUnlock = pointsToUnlock;
            Color = color;
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public string ImageUrl { get; set; }

        public long PointsToUnlock { get; set; }

        public string Color { get; set; }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same scheme as SpecialOffer: the base hash, then each field mixed in by
                // multiplying by 397 and XORing in unchecked arithmetic, with null strings adding
                // 0. Every property declared here takes part.
                var hashCode = base.GetHashCode();
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Description != null ? Description.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ImageUrl != null ? ImageUrl.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ PointsToUnlock.GetHashCode();
                hashCode = (hashCode * 397) ^ (Color != null ? Color.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
