/*
 * Handles special-offer deep links. It reads the session and turns away a link when there is no
 * session, the user is a guest, or the id is not a long. Otherwise it nests the offer's reward
 * details in rewards parameters, then in welcome parameters, then in side bar parameters. It
 * navigates there with no back stack and returns true only after navigating.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Presentation.DeepLinks
{
    /// <summary>
    /// Opens the rewards screen on the linked special offer. Offers belong to signed-in users, so
    /// for no session or a guest the link is left unhandled; so is a link without a numeric id.
    /// </summary>
    public class SpecialOfferDetailsDeepLinkHandler : DeepLinkHandlerBase
    {
        private const string Target = "special-offer";
        /// <summary>
        /// Name of the query parameter that must parse as a long offer id.
        /// </summary>
        private const string IdQueryParameter = "id";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly ISessionInfoContainer _sessionInfoContainer;

        public SpecialOfferDetailsDeepLinkHandler(
            IDeepLinksNavigationService deepLinksNavigationService,
            ISessionInfoContainer sessionInfoContainer) : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ??
                                         throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _sessionInfoContainer = sessionInfoContainer ??
                                    throw new ArgumentNullException(nameof(sessionInfoContainer));
        }

        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // ConfigureAwait(true) resumes on the captured context, so the navigation below runs
            // on the context the call started from.
            var sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(true);
            // Any one of these returns false before navigation. For example, a missing id or a
            // value such as "abc" fails TryGetLongValue and the link stays unhandled.
            if (sessionInfo is null || sessionInfo.IsGuest ||
                !deepLink.QueryParameters.TryGetLongValue(IdQueryParameter, out var offerId))
            {
                return false;
            }

            // Only the reward type and the offer id are filled in; the other three details are
            // null.
            var rewardDetailsParameters = new RewardDetailsParameters(RewardType.SpecialOffer, offerId, null, null, null);
            var welcomeParameters = new WelcomeParameters
            {
                RewardsParameters = new RewardsParameters(rewardDetailsParameters)
            };
            // A null item opens the side bar on Home, with the rewards screen reached through the
            // welcome parameters.
            var sideBarParameters = new SideBarParameters(null)
            {
                WelcomeParameters = welcomeParameters
            };
            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(sideBarParameters);

            return true;
        }
    }
}
