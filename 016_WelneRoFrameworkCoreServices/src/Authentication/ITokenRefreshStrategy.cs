using System.Threading.Tasks;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.Core.Services.Authentication
{
    /// <summary>
    /// Provides ability to proceed single token refresh operation for bunch of outgoing requests.
    /// The operation of refresh should be performed only once and all requests should wait for it.
    /// </summary>
    public interface ITokenRefreshStrategy
    {
        /// <summary>
        /// Tries to refresh authenticated api session.
        /// </summary>
        /// <returns><b>"True"</b> if session was successfully refreshed.</returns>
        Task<bool> TryRefreshSessionAsync(SessionInfo session);
    }
}
