/*
 * Gives deep-link handlers a non-empty target name that is fixed at construction. It also gives
 * them a default CanHandle that accepts a link whose target matches that name, so subclasses need
 * to supply only the async handling.
 */
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.DeepLinks
{
    public abstract class DeepLinkHandlerBase : IDeepLinkHandler
    {
        private readonly string _target;

        protected DeepLinkHandlerBase(string target)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }
            else if (string.IsNullOrEmpty(target))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(target));
            }

            _target = target;
        }

        public virtual bool CanHandle(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            return deepLink.IsTargetedTo(_target);
        }

        public abstract Task<bool> TryHandleAsync(FrameworkDeepLink deepLink);
    }
}
