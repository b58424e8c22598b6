/*
 * Rewards modes; RewardPoints is 0, the value of an unset field.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    public enum RewardsModeItemType
    {
        RewardPoints,
        SpecialOffers
    }
}
