/*
 * Handles the "create-account" deep link by opening the welcome screen without a back stack,
 * carrying create-account parameters. The session is read again for every link, so the guest check
 * reflects the session at the moment the link arrives. A signed-in user gets false and no
 * navigation.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.User.Session;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Welcome;

namespace WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount
{
    /// <summary>
    /// Defines deep link handler for the "create-account" target. A signed-in (non-guest) user
    /// already has an account, so the link is not handled then.
    /// </summary>
    public sealed class CreateAccountDeepLinkHandler : DeepLinkHandlerBase
    {
        private const string Target = "create-account";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly ISessionInfoContainer _sessionInfoContainer;

        public CreateAccountDeepLinkHandler(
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
                throw new ArgumentNullException(nameof(deepLink));
            }

            // ConfigureAwait(true) resumes on the captured synchronization context, so the
            // navigation below runs on the same context the handler was called on.
            var sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(true);
            // A null session is treated like a guest. The link is refused only when session info
            // exists and is not a guest, for example a signed-in user.
            if (sessionInfo != null && !sessionInfo.IsGuest)
            {
                return false;
            }

            // Only CreateAccountParameters is set on the welcome parameters, with no further
            // options.
            var parameters = new WelcomeParameters
            {
                CreateAccountParameters = new CreateAccountParameters()
            };

            _deepLinksNavigationService.NavigateToWelcomeWithoutBackstack(parameters);

            // True is reported once the navigation has been requested.
            return true;
        }
    }
}
