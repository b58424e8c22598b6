/*
 * Converts between the domain SpecialOffer and any IReward implementation, which the API side
 * calls a reward, copying the same eight fields in each direction.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class RewardMapper
    {
        /// <summary>
        /// ToPlatform has no null guard, so a null offer throws.
        /// </summary>
        public static T ToPlatform<T>(this SpecialOffer reward)
            where T : IReward, new() =>
            new T
            {
                Id = reward.Id,
                Name = reward.Name,
                Description = reward.Description,
                ImageUrl = reward.ImageUrl,
                CreatedDate = reward.CreatedDate,
                StartDate = reward.StartDate,
                EndDate = reward.EndDate,
                DisplayEndDate = reward.DisplayEndDate
            };

        public static SpecialOffer ToDomain(this IReward reward)
        {
            if (reward == null)
            {
                return null;
            }
            // Only Id goes through the constructor, with null for its other seven arguments. The
            // initializer then sets the seven copied fields as properties.
            return new SpecialOffer(reward.Id, null, null, null, null, null, null, null)
            {
                Name = reward.Name,
                Description = reward.Description,
                ImageUrl = reward.ImageUrl,
                CreatedDate = reward.CreatedDate,
                StartDate = reward.StartDate,
                EndDate = reward.EndDate,
                DisplayEndDate = reward.DisplayEndDate
            };
        }
    }
}
