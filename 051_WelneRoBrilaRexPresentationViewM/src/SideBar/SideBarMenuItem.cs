/*
 * Side bar entries; None is 0, so an unset field holds None.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.SideBar
{
    public enum SideBarMenuItem
    {
        None,
        Home,
        ProfileAndSettings,
        Menu,
        Rewards,
        RecentsAndFavorites,
        Feedback,
        Faq
    }
}
