/*
 * Turns two Remote Config string entries into app deep links for the Home screen buttons. Each
 * getter reads its own key from the read-only storage, passes that string to the deep link
 * resolver and returns the resolver's Uri, which may be null. Both getters share the two
 * dependencies fixed at construction.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.RemoteConfig;

namespace WelneRo.Framework.CallToActions
{
    /// <summary>
    /// Base implementation of <see cref="ICallToActionsService"/>.
    /// </summary>
    public sealed class CallToActionsService : ICallToActionsService
    {
        private readonly IRemoteConfigReadOnlyStorage _remoteConfigReadOnlyStorage;
        private readonly IDeepLinkResolver _deepLinkResolver;

        /// <summary>
        /// Creates a new instance of <see cref="CallToActionsService"/>.
        /// </summary>
        /// <param name="remoteConfigReadOnlyStorage">Remote Configuration read-only storage.</param>
        /// <param name="deepLinkResolver">Deep link resolver.</param>
        /// <exception cref="ArgumentNullException"><see cref="remoteConfigReadOnlyStorage"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentNullException"><see cref="deepLinkResolver"/> is <see langword="null"/>.</exception>
        public CallToActionsService(IRemoteConfigReadOnlyStorage remoteConfigReadOnlyStorage, IDeepLinkResolver deepLinkResolver)
        {
            // Rejecting nulls here lets both getters use the fields without further checks.
            if (remoteConfigReadOnlyStorage == null)
                throw new ArgumentNullException(nameof(remoteConfigReadOnlyStorage));

            if (deepLinkResolver == null)
                throw new ArgumentNullException(nameof(deepLinkResolver));

            _remoteConfigReadOnlyStorage = remoteConfigReadOnlyStorage;
            _deepLinkResolver = deepLinkResolver;
        }

        /// <inheritdoc />
        public async Task<Uri?> GetHomeStartOrderButtonDeepLinkAsync()
        {
            // The key must match the Remote Config entry name exactly; whatever default the
            // storage returns for a missing entry goes to the resolver unchanged.
            var dynamicLink = _remoteConfigReadOnlyStorage.GetStringValueOrDefault("call_to_action_home_start_order_button");
            // Nothing runs after this await, so resuming off the captured context loses nothing.
            return await _deepLinkResolver.ResolveAsync(dynamicLink)
                .ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<Uri?> GetHomeJoinNowButtonDeepLinkAsync()
        {
            // Same read-then-resolve path as the Start Order link, under a different key.
            var dynamicLink = _remoteConfigReadOnlyStorage.GetStringValueOrDefault("call_to_action_home_join_now_button");
            return await _deepLinkResolver.ResolveAsync(dynamicLink)
                .ConfigureAwait(false);
        }
    }
}
