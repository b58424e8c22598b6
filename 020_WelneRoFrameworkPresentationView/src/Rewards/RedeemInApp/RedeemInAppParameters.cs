/*
 * Carries the reward type and reward id for the redeem-in-app screen in the parameter Bundle. A
 * missing type reads back as RewardType.Unknown and a missing id as null.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp
{
    public class RedeemInAppParameters : Parameters
    {
        public RedeemInAppParameters(RewardType rewardType, string rewardId)
        {
            RewardType = rewardType;
            RewardId = rewardId;
        }

        public RewardType RewardType
        {
            get => Bundle.GetEnum(RewardType.Unknown);
            private set => Bundle.SetEnum(value);
        }

        public string RewardId
        {
            get => Bundle.GetString(defaultValue: null);
            private set => Bundle.SetString(value);
        }
    }
}
