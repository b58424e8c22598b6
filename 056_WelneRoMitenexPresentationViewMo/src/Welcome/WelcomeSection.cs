/*
 * Sections of the welcome screen; Menu is the zero value and the default.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    public enum WelcomeSection
    {
        Menu,
        Recents,
        Favorites
    }
}
