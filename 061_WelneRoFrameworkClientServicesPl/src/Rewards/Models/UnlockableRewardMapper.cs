/*
 * Converts between the domain UnlockableReward and any IUnlockableReward implementation, copying
 * the same six fields in each direction.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class UnlockableRewardMapper
    {
        /// <summary>
        /// ToPlatform has no null guard, so a null reward throws.
        /// </summary>
        public static T ToPlatform<T>(this UnlockableReward reward)
            where T : IUnlockableReward, new() =>
            new T
            {
                Id = reward.Id,
                Name = reward.Name,
                Description = reward.Description,
                ImageUrl = reward.ImageUrl,
                PointsToUnlock = reward.PointsToUnlock,
                Color = reward.Color
            };

        public static UnlockableReward ToDomain(this IUnlockableReward reward)
        {
            if (reward == null)
            {
                return null;
            }
            // Only Id goes through the constructor, with null or 0 for its other five arguments.
            // The initializer then sets the five copied fields as properties.
            return new UnlockableReward(reward.Id, null, null, null, 0, null)
            {
                Name = reward.Name,
                Description = reward.Description,
                ImageUrl = reward.ImageUrl,
                PointsToUnlock = reward.PointsToUnlock,
                Color = reward.Color
            };
        }
    }
}
