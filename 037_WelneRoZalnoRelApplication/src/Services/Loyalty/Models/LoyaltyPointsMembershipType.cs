/*
 * Membership tiers, with Undefined set to -1, below the zero-based tiers.
 */
namespace WelneRo.ZalnoRel.Application.Services.Loyalty.Models
{
    public enum LoyaltyPointsMembershipType
    {
        Undefined = -1,
        JamFam = 0,
        JamFamGold = 1
    }
}
