/*
 * Deep link navigation to the welcome screen or side bar without a back stack; neither method
 * takes an origin view model.
 */
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;
using WelneRo.BrilaRex.Presentation.ViewModels.Welcome;

namespace WelneRo.BrilaRex.Presentation.Navigation
{
    public interface IDeepLinksNavigationService
    {
        void NavigateToWelcomeWithoutBackstack(WelcomeParameters parameters);

        void NavigateToSideBarWithoutBackstack(SideBarParameters parameters);
    }
}
