/*
 * Carries a reward's type, id, name, description, image URL, cost and expiry to the
 * redeem-in-store screen. Every value is kept in the inherited Bundle under its property's name,
 * so the getters read back exactly what the constructor stored.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore
{
    public class RedeemInStoreParameters : Parameters
    {
        public RedeemInStoreParameters(RewardType rewardType, long rewardId, string rewardName, string rewardDescription, string rewardImageUrl, double? rewardCost = null, DateTime? rewardExpiresOn = null)
        {
            RewardType = rewardType;
            RewardId = rewardId;
            RewardName = rewardName;
            RewardDescription = rewardDescription;
            RewardImageUrl = rewardImageUrl;
            // An absent cost is stored as NaN, and the getter also falls back to NaN, so "no cost"
            // reads back as NaN, not zero, whether or not the key was written.
            RewardCost = rewardCost ?? double.NaN;
            // An absent expiry likewise becomes DateTime.MinValue, which is also the getter's
            // fallback.
            RewardExpiresOn = rewardExpiresOn ?? DateTime.MinValue;
        }

        /// <summary>
        /// The setters are private, so values are written only by the constructor. A missing key
        /// reads as the enum's default (zero) value.
        /// </summary>
        public RewardType RewardType
        {
            get => Bundle.GetEnum<RewardType>(default, nameof(RewardType));
            private set => Bundle.SetEnum(value, nameof(RewardType));
        }

        public long RewardId
        {
            get => Bundle.GetLong(default, nameof(RewardId));
            private set => Bundle.SetLong(value, nameof(RewardId));
        }

        public string RewardName
        {
            get => Bundle.GetString(default, nameof(RewardName));
            private set => Bundle.SetString(value, nameof(RewardName));
        }

        public string RewardDescription
        {
            get => Bundle.GetString(default, nameof(RewardDescription));
            private set => Bundle.SetString(value, nameof(RewardDescription));
        }

        public string RewardImageUrl
        {
            get => Bundle.GetString(default, nameof(RewardImageUrl));
            private set => Bundle.SetString(value, nameof(RewardImageUrl));
        }

        public double RewardCost
        {
            get => Bundle.GetDouble(double.NaN, nameof(RewardCost));
            private set => Bundle.SetDouble(value, nameof(RewardCost));
        }

        public DateTime RewardExpiresOn
        {
            get => Bundle.GetDateTime(DateTime.MinValue, nameof(RewardExpiresOn));
            private set => Bundle.SetDateTime(value, nameof(RewardExpiresOn));
        }
    }
}
