/*
 * Carries loyalty data to the rewards description screen by storing it in the bundle as a JSON
 * string. Each read of LoyaltyInfo deserializes a fresh object, so changes made to a returned
 * instance are not written back.
 */
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards
{
    public class RewardsDescriptionParameters : Parameters
    {
        public RewardsDescriptionParameters(LoyaltyInfo loyaltyInfo)
        {
            LoyaltyInfo = loyaltyInfo;
        }

        public LoyaltyInfo LoyaltyInfo
        {
            get => JsonConvert.DeserializeObject<LoyaltyInfo>(Bundle.GetString(null, nameof(LoyaltyInfo)));
            private set => Bundle.SetString(JsonConvert.SerializeObject(value), nameof(LoyaltyInfo));
        }
    }
}
