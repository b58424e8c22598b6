/*
 * Exposes the Facebook login state and user, an asynchronous login that reports success, and a
 * logout.
 */
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Application.Facebook
{
    public interface IFacebookService
    {
        FacebookUser User { get; }

        bool IsLoggedIn();

        Task<bool> LoginAsync();

        Task LogoutAsync();
    }
}
