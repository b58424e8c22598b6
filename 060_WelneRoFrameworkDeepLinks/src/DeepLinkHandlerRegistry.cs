using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.DeepLinks
{
    public sealed class DeepLinkHandlerRegistry<TDeepLinkHandler> : IDeepLinkHandlerRegistry<TDeepLinkHandler>, IDeepLinkHandlerLookup, IDeepLinkHandlerLookup<TDeepLinkHandler>
        where TDeepLinkHandler : IDeepLinkHandler
    {
        /// <summary>
        /// Order matters: lookup returns the first handler whose CanHandle is true, so earlier
        /// registrations win over later overlapping ones.
        /// </summary>
        private readonly List<TDeepLinkHandler> _deepLinkHandlers = new List<TDeepLinkHandler>();

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="deepLinkHandler"/> is <see langword="null"/>.
        /// </exception>
        public void Add(TDeepLinkHandler deepLinkHandler)
        {
            if (deepLinkHandler == null)
            {
                throw new ArgumentNullException(nameof(deepLinkHandler));
            }

            // Duplicates are not rejected; a handler added twice is simply checked twice.
            _deepLinkHandlers.Add(deepLinkHandler);
        }

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="deepLink"/> is <see langword="null"/>.
        /// </exception>
        IDeepLinkHandler IDeepLinkHandlerLookup.FindDeepLinkHandler(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // Explicit implementation so the non-generic lookup used by DeepLinksService shares
            // the same search.
            return FindDeepLinkHandler(deepLink);
        }

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Thrown when <paramref name="deepLink"/> is <see langword="null"/>.
        /// </exception>
        public TDeepLinkHandler FindDeepLinkHandler(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // Returns default, null for reference handlers, when none matches or the registry is
            // empty.
            return _deepLinkHandlers.FirstOrDefault(deepLinkHandler => deepLinkHandler.CanHandle(deepLink));
        }
    }
}
