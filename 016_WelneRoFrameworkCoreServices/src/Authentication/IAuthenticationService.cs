using System.Threading.Tasks;
using WelneRo.Framework.User.Session;

namespace WelneRo.Framework.Core.Services.Authentication
{
    public interface IAuthenticationService
    {
        /// <summary>
        /// Determines whether an app session is created
        /// </summary>
        Task<bool> IsSessionCreatedAsync();

        /// <summary>
        /// Logout to the log out screen asynchronous.
        /// </summary>
        /// <param name="invalidateSession">True if this session must be invalidated after logout.</param>
        Task LogoutAsync(bool invalidateSession = false);
    }
}
