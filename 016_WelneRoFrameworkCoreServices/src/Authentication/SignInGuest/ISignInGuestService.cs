using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Authentication.SignInGuest
{
    /// <summary>
    /// Represents guest signin service.
    /// </summary>
    public interface ISignInGuestService
    {
        /// <summary>
        /// Performs guest signin.
        /// </summary>
        Task SignInGuestAsync();

        /// <summary>
        /// Makes sure that session has been created. Tries to create automatically if it does not exists.
        /// </summary>
        /// <returns></returns>
        Task EnsureGuestAuthorizationAsync();
    }
}
