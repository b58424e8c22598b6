/*
 * Handles the "rewards" deep link by reopening the side bar with no back stack and a nested
 * welcome step that carries rewards parameters. When the side bar initializes, it sees the welcome
 * parameters, awaits guest authorization and navigates to the welcome screen instead of its
 * default item.
 */
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;
using System;
using System.Threading.Tasks;

namespace WelneRo.Mitenex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// Represents the rewards page deep link handler
    /// </summary>
    public class RewardsDeepLinkHandler : DeepLinkHandlerBase
    {
        #region Fields

        /// <summary>
        /// Passed to the base constructor as this handler's target name.
        /// </summary>
        private const string Target = "rewards";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        #endregion

        #region Constructors

        /// <summary>
        /// Rejects a null navigation service at construction, so TryHandleAsync can use it without
        /// checking.
        /// </summary>
        public RewardsDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService)
            : base(Target)
        {
            if (deepLinksNavigationService is null)
            {
                throw new ArgumentNullException(nameof(deepLinksNavigationService));
            }

            _deepLinksNavigationService = deepLinksNavigationService;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads nothing from the link beyond the null check: every non-null link produces the same
        /// navigation and a completed task holding true.
        /// </summary>
        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink is null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            var rewardsParameters = new RewardsParameters();

            var welcomeParameters = new WelcomeParameters()
            {
                RewardsParameters = rewardsParameters,
            };

            // A null default item leaves the side bar its own default (Home), but the welcome
            // redirect runs before that and replaces the default navigation.
            var sideBarParameters = new SideBarParameters(null)
            {
                WelcomeParameters = welcomeParameters
            };

            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(sideBarParameters);

            return Task.FromResult(true);
        }
        #endregion
    }
}
