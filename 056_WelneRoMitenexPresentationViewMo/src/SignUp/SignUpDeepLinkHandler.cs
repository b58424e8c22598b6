/*
 * Answers the "signup" deep link: when there is no session or the user is a guest, it opens the
 * side bar with welcome and sign-up parameters nested inside and no back stack. The target name
 * goes to the base constructor. TryHandleAsync reports true only when it navigated, so links from
 * signed-in users stay unhandled.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.User.Session;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Presentation.ViewModels.SignUp
{
    public class SignUpDeepLinkHandler : DeepLinkHandlerBase
    {
        private const string Target = "signup";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        private readonly ISessionInfoContainer _sessionInfoContainer;

        /// <summary>
        /// Both services are required, so a null argument fails at construction instead of at the
        /// first link.
        /// </summary>
        public SignUpDeepLinkHandler(
            IDeepLinksNavigationService deepLinksNavigationService,
            ISessionInfoContainer sessionInfoContainer) : base(Target)
        {
            if (deepLinksNavigationService is null)
            {
                throw new ArgumentNullException(nameof(deepLinksNavigationService));
            }

            if (sessionInfoContainer is null)
            {
                throw new ArgumentNullException(nameof(sessionInfoContainer));
            }

            _deepLinksNavigationService = deepLinksNavigationService;
            _sessionInfoContainer = sessionInfoContainer;
        }

        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink is null)
                throw new ArgumentNullException(nameof(deepLink));

            var isHandled = false;

            // ConfigureAwait(true) resumes on the captured context, so the navigation call below
            // runs where the handler was awaited.
            var sessionInfo = 
                await _sessionInfoContainer.GetSessionInfoAsync().ConfigureAwait(true);
            // A missing session is treated the same as a guest session.
            if (sessionInfo is null ||
                sessionInfo.IsGuest)
            {
                var signUpParameters = new SignUpParameters();
                var welcomeParameters = new WelcomeParameters
                {
                    SignUpParameters = signUpParameters
                };
                // The sign-up parameters sit inside the welcome parameters, which sit inside the
                // side bar parameters, so one navigation call carries all three levels.
                var sideBarParameters = new SideBarParameters(null)
                {
                    WelcomeParameters = welcomeParameters
                };
                _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(
                    sideBarParameters);

                isHandled = true;
            }

            return isHandled;
        }
    }
}
