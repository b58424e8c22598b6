/*
 * Lists two reward loyalty control kinds: Home 0 and Rewards 1.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards
{
    public enum RewardLoyaltyControlType
    {
        Home,
        Rewards,
    }
}
