/*
 * Handles deep links whose target is "startorder" and sends the user to the side bar with the
 * welcome screen. The welcome screen is told to scroll to its menu. The side bar is opened without
 * a back stack, so Back does not return to whatever screen was showing before.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;

namespace WelneRo.Mitenex.Presentation.ViewModels.Welcome
{
    public class StartOrderDeepLinkHandler : DeepLinkHandlerBase
    {
        /// <summary>
        /// This target is passed to the base handler, which uses it to match incoming links.
        /// </summary>
        private const string Target = "startorder";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        public StartOrderDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService) : base(Target)
        {
            _ = deepLinksNavigationService ?? throw new ArgumentNullException(nameof(deepLinksNavigationService));

            _deepLinksNavigationService = deepLinksNavigationService;
        }

        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            _ = deepLink ?? throw new ArgumentNullException(nameof(deepLink));

            // The scroll request travels inside the side bar parameters, so the welcome screen
            // receives it through the side bar navigation.
            var parameter = new WelcomeParameters { ShouldScrollToMenu = true };
            var sidebarParameters = new SideBarParameters(default) { WelcomeParameters = parameter };

            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(sidebarParameters);
            // Only a null link throws; every other call reports the link as handled with an
            // already completed task.
            return Task.FromResult(true);
        }
    }
}
