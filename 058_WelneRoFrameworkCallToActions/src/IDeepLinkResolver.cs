using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.CallToActions
{
    /// <summary>
    /// Base service for resolving an app <see cref="Uri"/> from the Dynamic Link.
    /// </summary>
    public interface IDeepLinkResolver
    {
        /// <summary>
        /// Asynchronously resolves the app-specific <see cref="Uri"/> from the Dynamic Link (if exists).
        /// </summary>
        /// <param name="dynamicLink">Regular URL string to be resolved to a deep link.</param>
        /// <returns>A task that represents the asynchronous resolve operation.</returns>
        Task<Uri?> ResolveAsync(string dynamicLink);
    }
}
