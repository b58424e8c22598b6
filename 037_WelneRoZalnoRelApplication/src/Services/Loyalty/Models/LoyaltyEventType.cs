/*
 * Kinds of loyalty event: check-in, reward, reward credit and redemption.
 */
namespace WelneRo.ZalnoRel.Application.Services.Loyalty.Models
{
    public enum LoyaltyEventType
    {
        Checkin,
        Reward,
        RewardCredit,
        Redemption
    }
}
