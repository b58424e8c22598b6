/*
 * Entries the sidebar can select; None is the zero value and therefore the default for an unset
 * field.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.SideBar
{
    public enum SideBarMenuItem
    {
        None,
        Rewards,
        Home,
        ProfileAndSettings,
        Menu,
        RecentsAndFavorites,
        Catering,
        FAQs,
        Help,
        Feedback,
        LoyaltyProgram,
    }
}
