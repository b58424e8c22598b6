/*
 * Handles deep links for the "rewards" target by opening the side bar with rewards parameters that
 * carry no reward details, and the navigation replaces the back stack. The target string is handed
 * to the base class at construction, and the link's contents are not read beyond a null check.
 */
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;
using System;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// Defines deep link handler for the "rewards" target.
    /// </summary>
    public sealed class RewardsDeepLinkHandler : DeepLinkHandlerBase
    {
        private const string Target = "rewards";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        /// <summary>
        /// Initializes a new instance of the <see cref="RewardsDeepLinkHandler"/> class.
        /// </summary>
        public RewardsDeepLinkHandler(
            IDeepLinksNavigationService deepLinksNavigationService)
            : base(Target)
        {
            // The service is required, so a null argument fails at construction rather than on the
            // first link.
            if (deepLinksNavigationService == null)
            {
                throw new ArgumentNullException(nameof(deepLinksNavigationService));
            }

            _deepLinksNavigationService = deepLinksNavigationService;
        }

        /// <inheritdoc />
        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // No reward details are passed, and the rewards parameters reach navigation only
            // through the side bar parameters.
            var rewardsParameters = new RewardsParameters(default(RewardDetailsParameters?));
            var sideBarParameters = new SideBarParameters()
            {
                RewardsParameters = rewardsParameters
            };

            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(sideBarParameters);

            // Every call that passes the null check reports the link as handled, through a task
            // that has already completed.
            return Task.FromResult(true);
        }
    }
}
