/*
 * Asynchronous get and set contract for a single UserShortProfile value.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.User.Profile
{
    public interface IUserShortProfileContainer
    {
        Task<UserShortProfile> GetUserProfileAsync();
        Task SetUserProfileAsync(UserShortProfile userProfile);
    }
}
