/*
 * Deep-link navigation entry points for the welcome and sidebar screens, each taking that screen's
 * parameter object.
 */
namespace WelneRo.Mitenex.Presentation.Navigation
{
    using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
    using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

    public interface IDeepLinksNavigationService
    {
        void NavigateToWelcomeWithoutBackstack(WelcomeParameters parameters);
        void NavigateToSideBarWithoutBackstack(SideBarParameters parameters);
    }
}
