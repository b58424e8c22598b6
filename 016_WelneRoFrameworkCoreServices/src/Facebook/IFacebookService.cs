/*
 * Declares Facebook login state, the logged-in user, and asynchronous login and logout.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Facebook
{
    public interface IFacebookService
    {
        FacebookUser User { get; }

        bool IsLoggedIn();

        Task<bool> LoginAsync();

        Task LogoutAsync();
    }
}
