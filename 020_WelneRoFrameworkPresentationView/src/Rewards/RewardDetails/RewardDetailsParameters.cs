/*
 * Packs the data the reward details screen needs into the parameter Bundle. Each property has one
 * entry keyed by its own name, so every value is read back from the bundle rather than held in a
 * field. The full constructor fills the bundle. The parameterless one leaves it empty, and then
 * each getter returns its fallback. An optional cost or expiry is stored as a sentinel value
 * instead of null.
 */
namespace WelneRo.Framework.Presentation.Views.Rewards.RewardDetails
{
    using System;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Core.Services.Rewards.Models;

    /// <exclude/>
    public class RewardDetailsParameters : Parameters
    {
        /// <exclude/>
        public RewardDetailsParameters(
            RewardType rewardType,
            long rewardId,
            string rewardName,
            string rewardDescription,
            string rewardImageUrl,
            double? rewardCost = null,
            DateTime? rewardExpiresOn = null,
            string? displayEndDate = null)
        {
            RewardType = rewardType;
            RewardId = rewardId;
            RewardName = rewardName;
            RewardDescription = rewardDescription;
            RewardImageUrl = rewardImageUrl;
            // A missing cost becomes NaN and a missing expiry becomes DateTime.MinValue, the same
            // values the getters fall back to. Passing null and never setting the entry therefore
            // read back identically: omitting rewardCost yields RewardCost equal to NaN.
            RewardCost = rewardCost ?? double.NaN;
            RewardExpiresOn = rewardExpiresOn ?? DateTime.MinValue;
            // DisplayEndDate stays nullable and is stored as given, so null is kept rather than
            // replaced.
            DisplayEndDate = displayEndDate;
        }

        /// <exclude/>
        public RewardDetailsParameters()
        {
        }

        /// <exclude/>
        public RewardType RewardType
        {
            // An empty bundle yields default(RewardType), the enum's zero value.
            get => Bundle.GetEnum(default(RewardType), nameof(RewardType));
            private set => Bundle.SetEnum(value, nameof(RewardType));
        }

        /// <exclude/>
        public long RewardId
        {
            get => Bundle.GetLong(default, nameof(RewardId));
            // Unlike the other properties this setter is public, so RewardId can be changed after
            // construction.
            set => Bundle.SetLong(value, nameof(RewardId));
        }

        /// <exclude/>
        public string RewardName
        {
            get => Bundle.GetString(default, nameof(RewardName));
            private set => Bundle.SetString(value, nameof(RewardName));
        }

        /// <exclude/>
        public string RewardDescription
        {
            get => Bundle.GetString(default, nameof(RewardDescription));
            private set => Bundle.SetString(value, nameof(RewardDescription));
        }

        /// <exclude/>
        public string RewardImageUrl
        {
            get => Bundle.GetString(default, nameof(RewardImageUrl));
            private set => Bundle.SetString(value, nameof(RewardImageUrl));
        }

        /// <exclude/>
        public double RewardCost
        {
            // The NaN fallback lets consumers use double.IsNaN to tell an absent cost from a real
            // one, including a cost of zero.
            get => Bundle.GetDouble(double.NaN, nameof(RewardCost));
            private set => Bundle.SetDouble(value, nameof(RewardCost));
        }

        /// <exclude/>
        public DateTime RewardExpiresOn
        {
            get => Bundle.GetDateTime(DateTime.MinValue, nameof(RewardExpiresOn));
            private set => Bundle.SetDateTime(value, nameof(RewardExpiresOn));
        }

        /// <exclude/>
        public string? DisplayEndDate
        {
            get => Bundle.GetString(default, nameof(DisplayEndDate));
            private set => Bundle.SetString(value, nameof(DisplayEndDate));
        }
    }
}
