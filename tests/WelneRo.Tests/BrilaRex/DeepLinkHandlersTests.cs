/*
 * Tests two BrilaRex deep-link handlers against a navigation service that records what it was
 * asked to open and a session container fixed by a bool? argument. Each case passes a
 * FrameworkDeepLink built from a URI to TryHandleAsync. It then checks the returned flag and that
 * navigation happened exactly when the link was handled.
 */
using System;
using System.Threading.Tasks;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;
using WelneRo.BrilaRex.Presentation.ViewModels.Rewards;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;
using WelneRo.BrilaRex.Presentation.ViewModels.Welcome;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.User.Session;
using Xunit;

namespace WelneRo.Tests.BrilaRex
{
    /// <summary>
    /// Session-dependent deep links: a special offer opens only for a signed-in user with an offer
    /// id, create-account only for someone without an account.
    /// </summary>
    public class DeepLinkHandlersTests
    {
        [Theory]
        [InlineData(null, "brilarex://special-offer?id=42", false)]
        [InlineData(true, "brilarex://special-offer?id=42", false)]
        [InlineData(false, "brilarex://special-offer", false)]
        [InlineData(false, "brilarex://special-offer?id=42", true)]
        public async Task Special_offer_opens_the_rewards_side_bar_for_a_signed_in_user_with_an_offer_id(bool? isGuest, string link, bool handled)
        {
            var navigation = new Navigation();
            var handler = new SpecialOfferDetailsDeepLinkHandler(navigation, new Sessions(isGuest));

            Assert.Equal(handled, await handler.TryHandleAsync(new FrameworkDeepLink(new Uri(link))));
            // SideBar is set only by NavigateToSideBarWithoutBackstack, so a refused link must
            // also navigate nowhere.
            Assert.Equal(handled, navigation.SideBar != null);
        }

        [Theory]
        [InlineData(null, true)]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public async Task Create_account_opens_the_welcome_screen_unless_the_user_has_an_account(bool? isGuest, bool handled)
        {
            var navigation = new Navigation();
            var handler = new CreateAccountDeepLinkHandler(navigation, new Sessions(isGuest));

            Assert.Equal(handled, await handler.TryHandleAsync(new FrameworkDeepLink(new Uri("brilarex://create-account"))));
            Assert.Equal(handled, navigation.Welcome != null);
        }

        /// <summary>
        /// Keeps the last parameters passed; both stay null until a handler navigates.
        /// </summary>
        private sealed class Navigation : IDeepLinksNavigationService
        {
            public WelcomeParameters Welcome { get; private set; }
            public SideBarParameters SideBar { get; private set; }

            public void NavigateToWelcomeWithoutBackstack(WelcomeParameters parameters) => Welcome = parameters;

            public void NavigateToSideBarWithoutBackstack(SideBarParameters parameters) => SideBar = parameters;
        }

        /// <summary>No session when isGuest is null.</summary>
        private sealed class Sessions : ISessionInfoContainer
        {
            private readonly SessionInfo _session;

            /// <summary>
            /// With a session, AuthToken is always non-empty, so guest and member cases differ only
            /// in IsGuest.
            /// </summary>
            public Sessions(bool? isGuest) => _session = isGuest == null ? null : new SessionInfo { IsGuest = isGuest.Value, AuthToken = "token" };

            /// <summary>
            /// Never emits, so handlers see only the value returned by GetSessionInfoAsync.
            /// </summary>
            public IObservable<SessionInfo> SessionInfoChanged => System.Reactive.Linq.Observable.Never<SessionInfo>();

            public Task<SessionInfo> GetSessionInfoAsync() => Task.FromResult(_session);

            /// <summary>
            /// Setting and clearing do nothing, so the session stays fixed for the whole test.
            /// </summary>
            public Task SetSessionInfoAsync(SessionInfo sessionInfo) => Task.CompletedTask;

            public Task ClearAsync() => Task.CompletedTask;
        }
    }
}
