/*
 * Navigation parameters for the rewards screen that can carry reward-detail parameters, stored as
 * a JSON string in the bundle. Each read deserializes a fresh object, so changes made to a
 * returned instance are not written back.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Serialization;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public class RewardsParameters : Parameters
    {
        public RewardsParameters(RewardDetailsParameters rewardDetailsParameters = null)
        {
            RewardDetailsParameters = rewardDetailsParameters;
        }

        public RewardDetailsParameters RewardDetailsParameters
        {
            get => FrameworkJsonSerializer.Deserialize<RewardDetailsParameters>(Bundle.GetString());
            private set => Bundle.SetString(FrameworkJsonSerializer.Serialize(value));
        }
    }
}
