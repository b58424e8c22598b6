/*
 * Holds the theme name used by the description flyout's Theme attribute.
 */
namespace WelneRo.ZalnoRel.Droid.Views.Rewards.RewardsDesription
{
    public sealed class RewardsDescriptionTheme
    {
        public const string Name = "RewardsDescription";
    }
}
