/*
 * Updates a given session's access token and reports the outcome as a bool.
 */
using System.Threading.Tasks;
using WelneRo.Framework.User.Session;

namespace WelneRo.ZalnoRel.Application.Services.Authentication
{
    public interface IPlatformUserRefreshAccessTokenStrategy
    {
        Task<bool> UpdateAsync(SessionInfo session);
    }
}
