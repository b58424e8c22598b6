/*
 * Turns a special-offer deep link into navigation to the side bar, clearing the back stack and
 * carrying rewards parameters that hold only the offer id. The link is declined, with false and no
 * navigation, when there is no session, when the session is a guest's, or when the id parameter is
 * missing or is not a long. The rewards screen later resolves the id against the member's own
 * offers.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// Defines deep link handler for the "special-offer" target: opens the offer given by the "id"
    /// query parameter on the rewards screen. Special offers belong to signed-in users only.
    /// </summary>
    public sealed class SpecialOfferDetailsDeepLinkHandler : DeepLinkHandlerBase
    {
        private const string Target = "special-offer";
        private const string IdQueryParameter = "id";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly ISessionInfoContainer _sessionInfoContainer;

        public SpecialOfferDetailsDeepLinkHandler(
            IDeepLinksNavigationService deepLinksNavigationService,
            ISessionInfoContainer sessionInfoContainer)
            : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ?? throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _sessionInfoContainer = sessionInfoContainer ?? throw new ArgumentNullException(nameof(sessionInfoContainer));
        }

        /// <inheritdoc />
        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                // A null link is a caller error, not a declined link, so it throws instead of
                // returning false.
                throw new ArgumentNullException(nameof(deepLink));
            }

            // ConfigureAwait(true) resumes on the captured context, so the navigation below runs
            // on it.
            var sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(true);
            if (sessionInfo == null || sessionInfo.IsGuest ||
                !deepLink.QueryParameters.TryGetLongValue(IdQueryParameter, out var offerId))
            {
                return false;
            }

            // Name, description and image are left null; RewardsViewModel reads them again from
            // the fetched offer.
            var rewardDetailsParameters = new RewardDetailsParameters(RewardType.SpecialOffer, offerId, null, null, null);
            var parameters = new SideBarParameters
            {
                RewardsParameters = new RewardsParameters(rewardDetailsParameters)
            };

            // The back stack is not kept, so the side bar with the rewards tab becomes the root.
            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(parameters);

            return true;
        }
    }
}
